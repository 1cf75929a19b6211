/*
 * Lookup row that names a PisciEspecie. PisciLote rows point to it, and its collection starts
 * empty.
 */
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.Pisicultura;

public partial class PisciEspecie: EntityBase
{
    public int? CodPisciEspecie { get; set; }

    public string NmEspecie { get; set; } = null!;

    public virtual ICollection<PisciLote> PisciLotes { get; set; } = new List<PisciLote>();
}
