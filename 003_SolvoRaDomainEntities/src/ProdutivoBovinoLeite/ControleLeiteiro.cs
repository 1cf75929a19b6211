/*
 * Holds one milking record for a required Animal, dated DatOrdenha, with up to three optional
 * decimal readings and an optional Cmt key.
 */
using SolvoRa.Domain.Entities;
using System;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public class ControleLeiteiro : EntityBase
{
    public int? CodControleLeiteiro { get; set; }

    public Guid CodAnimal { get; set; }

    public DateTime DatOrdenha { get; set; }

    public decimal? Ordenha1 { get; set; }

    public decimal? Ordenha2 { get; set; }

    public decimal? Ordenha3 { get; set; }

    public Guid? CodCmt { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int? CodCmtInt { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodAnimalInt { get; set; }

    /// <summary>
    /// ISVirtual is an unmapped virtual bool. It is never saved, so it only has meaning for the
    /// instance in hand.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public virtual bool ISVirtual { get; set; }

    public virtual Animal CodAnimalNavigation { get; set; } = null!;
}
