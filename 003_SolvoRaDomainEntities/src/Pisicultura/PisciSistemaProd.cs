/*
 * Lookup row with a non-nullable int key and a required description. It is referenced by PisciLote
 * rows and by Propriedade rows, through two collections that start empty.
 */
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.Pisicultura;

public partial class PisciSistemaProd: EntityBase
{
    public int CodPisciSistemaProd { get; set; }

    public string DscSistemaProd { get; set; } = null!;

    public virtual ICollection<PisciLote> PisciLotes { get; set; } = new List<PisciLote>();

    public virtual ICollection<Propriedade.Propriedade> Propriedades { get; set; } = new List<Propriedade.Propriedade>();
}
