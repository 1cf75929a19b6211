/*
 * Entity for a dated record on one lot, holding a required count and average weight. The lot's
 * Guid key has an unmapped int twin that is never persisted.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;

public partial class OvCorteDesmame : EntityBase
{
    public int? CodOvCorteDesmame { get; set; }

    public Guid CodCorteLote { get; set; }
    
    [NotMapped]
    public int CodCorteLoteInt { get; set; }

    public DateTime DatReferencia { get; set; }

    public int NuQtdDesmame { get; set; }

    public decimal NuPesoMedio { get; set; }

    public virtual OvCorteLote CodCorteLoteNavigation { get; set; } = null!;
}
