/*
 * Stores one record of nullable decimal figures, two dates and a flag for a single
 * PropriedadeArea, which it references through the Guid CodPropriedadeArea and its navigation.
 * Because the columns are nullable, a figure that was never filled in stays null instead of
 * becoming zero. The class does no validation or arithmetic of its own.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Propriedade;

public class HisPropriedadeArea : EntityBase
{
    public int? CodHisPropriedadeArea { get; set; }

    public Guid CodPropriedadeArea { get; set; }

    /// <summary>
    /// This is [NotMapped], so EF Core neither reads nor writes it. It only carries an integer code
    /// in memory next to the stored Guid key.
    /// </summary>
    [NotMapped]
    public int CodPropriedadeAreaInt { get; set; }

    public decimal? NuAreaTotal { get; set; }

    public decimal? NuAreaAcudesRepresas { get; set; }

    public decimal? NuAreaBenfeitorias { get; set; }

    public decimal? NuAreaEstradas { get; set; }

    public decimal? NuAreaApp { get; set; }

    public decimal? NuAreaReservaLegal { get; set; }

    public decimal? NuAreaAtividadesProdutivas { get; set; }

    public decimal? NuAreaOutrasAtividades { get; set; }

    public decimal? VlrTerraNua { get; set; }

    public decimal? NuAreaPecuaria { get; set; }

    public decimal? NuAreaAgricultura { get; set; }

    public decimal? NuAreaVegetacaoNativa { get; set; }

    public DateTime? DatAtivacao { get; set; }

    public DateTime? DatInativacao { get; set; }

    public decimal? NuGraosCereais { get; set; }

    public decimal? NuAreaNaoAgricola { get; set; }

    public bool? FlgArrendada { get; set; }

    public virtual PropriedadeArea CodPropriedadeAreaNavigation { get; set; } = null!;
}
