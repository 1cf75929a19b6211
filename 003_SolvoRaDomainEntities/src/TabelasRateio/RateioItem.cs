/*
 * Holds one stored line under a Rateio: quantity, unit value, date, and optional Guid links to a
 * Talhao, Safra, FipArea and TalhaoCultura, each paired with a navigation. Alongside these it
 * carries [NotMapped] members, such as the upper-case names, the COLUNAS dictionary and isSaved.
 * EF Core never fills these, so they hold only what the caller sets after loading.
 */
using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Enumerators;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.TabelasRateio;

public class RateioItem : EntityBase
{
    public int? CodRateioItem { get; set; }

    public Guid CodRateio { get; set; }

    [NotMapped]
    public int CodRateioInt { get; set; }

    public Guid? CodTalhao { get; set; }

    [NotMapped]
    public int? CodTalhaoInt { get; set; }

    /// <summary>
    /// NuQuantidade and VlrUnitario are non-nullable decimals, so a new item starts at 0 rather
    /// than null, and nothing here multiplies them together.
    /// </summary>
    public decimal NuQuantidade { get; set; }

    public decimal VlrUnitario { get; set; }

    public DateTime DatReferencia { get; set; }

    public Guid? CodSafra { get; set; }

    [NotMapped]
    public int? CodSafraInt { get; set; }

    public Guid? CodFipArea { get; set; }

    [NotMapped]
    public int? CodFipAreaInt { get; set; }

    public Guid? CodTalhaoCultura { get; set; }

    [NotMapped]
    public int? CodTalhaoCulturaInt { get; set; }

    public string? DscObservacao { get; set; }

    [NotMapped]
    public string? ItemReferencia { get; set; }

    public virtual FipArea? CodFipAreaNavigation { get; set; }

    public virtual Rateio CodRateioNavigation { get; set; }

    public virtual Safra? CodSafraNavigation { get; set; }

    public virtual TalhaoCultura? CodTalhaoCulturaNavigation { get; set; }

    public virtual Talhao.Talhao? CodTalhaoNavigation { get; set; }

    public virtual ICollection<RateioItemObservacao> RateioItemObservacaos { get; set; } = new List<RateioItemObservacao>();

    [NotMapped]
    public string NM_SAFRA_CULTURA { get; set; } = null!;

    [NotMapped]
    public GardatixStatusCulturaEnum? STATUS_CULTURA { get; set; }

    [NotMapped]
    public string NM_TALHAO { get; set; } = null!;

    [NotMapped]
    public decimal NU_AREA_TALHAO { get; set; }

    /// <summary>
    /// null! only quiets the nullable warning. COLUNAS is null until assigned, so indexing it on a
    /// freshly loaded item throws a NullReferenceException.
    /// </summary>
    [NotMapped]
    public IDictionary<string, Col> COLUNAS { get; set; } = null!;

    [NotMapped]
    public decimal FATOR_PROPORCIONAL { get; set; }

    [NotMapped]
    public decimal? NU_AREA_PLANTADA { get; set; }

    [NotMapped]
    public Guid? COD_TALHAO_PARENT { get; set; }

    [NotMapped]
    public Guid? COD_VISITA { get; set; }

    [NotMapped]
    public Guid? COD_ITEM { get; set; }

    [NotMapped]
    public Guid COD_RATEIO { get; set; }

    [NotMapped]
    public Guid? COD_CULTURA { get; set; }

    [NotMapped]
    public Guid COD_TALHAO_CULTURA { get; set; }

    [NotMapped]
    public string NM_CULTURA { get; set; } = null!;

    /// <summary>
    /// Starts false and is [NotMapped], so it does not reflect whether the row exists in the
    /// database unless a caller sets it.
    /// </summary>
    [NotMapped]
    public bool isSaved { get; set; } = false;
}

/// <summary>
/// Value type of the RateioItem.COLUNAS dictionary. One flag is a plain bool defaulting to false,
/// and the other three are nullable, so they can be left unset as null.
/// </summary>
public class Col
{
    public bool FLG_TEM_COMENTARIOS_NAO_LIDOS { get; set; }
    public bool? FLG_ANALISE_CONSISTENCIA { get; set; }
    public bool? FLG_EXCECAO_CONSISTENCIA { get; set; }
    public bool? FLG_RESPOSTA_INCONSISTENCIA { get; set; }
}
