/*
 * Heads a collection of RateioItem rows for one Visita and one Item, keyed by the Guids CodVisita
 * and CodItem with required navigations. The upper-case and Int members are [NotMapped], so EF
 * Core never stores them and they hold values only while the object is in memory.
 */
using SolvoRa.Domain.Entities.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.TabelasRateio;

public class Rateio : EntityBase
{
    public Guid CodTalhao;

    public int? CodRateio { get; set; }

    public Guid CodVisita { get; set; }

    public Guid CodItem { get; set; }

    public DateTime DatReferencia { get; set; }

    [NotMapped]
    public int CodVisitaInt { get; set; }

    [NotMapped]
    public int CodItemInt { get; set; }

    [NotMapped]
    public decimal? NU_QUANTIDADE { get; set; }
    [NotMapped]
    public decimal? VLR_UNITARIO { get; set; }
    [NotMapped]
    public Guid? COD_SAFRA { get; set; }

    public virtual Item CodItemNavigation { get; set; } = null!;

    public virtual Visita CodVisitaNavigation { get; set; } = null!;

    public virtual ICollection<RateioItem> RateioItems { get; set; } = new List<RateioItem>();

    public virtual ICollection<VisitaColuna> VisitaColunas { get; set; } = new List<VisitaColuna>();
}
