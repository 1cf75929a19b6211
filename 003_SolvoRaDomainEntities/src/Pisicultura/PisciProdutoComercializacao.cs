/*
 * Lookup row with a required description, linked to the Propriedade rows that reference it through
 * a collection that starts empty. Unlike most entities here, its key is a non-nullable int.
 */
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.Pisicultura;

public partial class PisciProdutoComercializacao: EntityBase
{
    public int CodPisciProdutoComercializacao { get; set; }

    public string DscProdComercializacao { get; set; } = null!;

    public virtual ICollection<Propriedade.Propriedade> Propriedades { get; set; } = new List<Propriedade.Propriedade>();
}
