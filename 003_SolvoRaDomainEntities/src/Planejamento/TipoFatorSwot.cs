/*
 * Lookup row with a required description, referenced by AnaliseSwot rows through a collection that
 * starts empty.
 */
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.Planejamento;

public partial class TipoFatorSwot: EntityBase
{
    public int? CodTipoFatorSwot { get; set; }

    public string DscTipoFatorSwot { get; set; } = null!;
    
    public virtual ICollection<AnaliseSwot> AnaliseSwots { get; set; } = new List<AnaliseSwot>();
}
