/*
 * One dated milking entry for one animal, with up to three nullable yields.
 * OvLeiteAnimal.VlrUltControleLeiteiro sums the newest entry's three yields, counting null as
 * zero.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteControleLeiteiro : EntityBase
{
    public int? CodOvLeiteControleLeiteiro { get; set; }
    public Guid CodOvLeiteAnimal { get; set; }
    [NotMapped]
    public int CodOvLeiteAnimalInt { get; set; }
    public DateTime DatOrdenha { get; set; }
    public decimal? Ordenha1 { get; set; }
    public decimal? Ordenha2 { get; set; }
    public decimal? Ordenha3 { get; set; }
    /// <summary>
    /// Optional key with an int twin but no navigation property in this class.
    /// </summary>
    public Guid? CodCmt { get; set; }
    [NotMapped]
    public int? CodCmtInt { get; set; }

    public virtual OvLeiteAnimal CodOvLeiteAnimalNavigation { get; set; } = null!;
}
