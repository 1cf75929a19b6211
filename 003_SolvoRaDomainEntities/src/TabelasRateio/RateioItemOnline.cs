/*
 * Carries the same stored columns and [NotMapped] Int companions as RateioItem. It has no
 * navigation properties, no RateioItemObservacaos collection and none of the upper-case members,
 * so loading it never pulls in related rows.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.TabelasRateio;

public class RateioItemOnline : EntityBase
{
    public int? CodRateioItem { get; set; }

    public Guid CodRateio { get; set; }

    [NotMapped]
    public int CodRateioInt { get; set; }

    public Guid? CodTalhao { get; set; }

    [NotMapped]
    public int? CodTalhaoInt { get; set; }

    public Guid? CodSafra { get; set; }

    [NotMapped]
    public int? CodSafraInt { get; set; }

    public decimal NuQuantidade { get; set; }

    public decimal VlrUnitario { get; set; }

    public DateTime DatReferencia { get; set; }

    public Guid? CodFipArea { get; set; }

    [NotMapped]
    public int? CodFipAreaInt { get; set; }

    public Guid? CodTalhaoCultura { get; set; }

    [NotMapped]
    public int? CodTalhaoCulturaInt { get; set; }

    public string? DscObservacao { get; set; }
}
