/*
 * A crop on a Talhao, with spacing, cost and area figures, text notes, planting year, activation
 * and inactivation dates, status and links to Cultura, Safra and Talhao. Talhao.CULTURA_ATIVA
 * filters these rows to pick the active main crop. It filters on FlgCulturaSecundaria,
 * OrdemCultura, FlgProducaoVolumoso, DatInativacao and the inherited DatExclusao, so changing
 * these fields changes which crop is chosen.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.AgriculturaAnual;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.TabelasRateio;
using SolvoRa.Domain.Enumerators;
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Domain.Entities.Atividade;

namespace SolvoRa.Domain.Entities.Talhao;

public class TalhaoCultura : EntityBase
{
    public int? CodTalhaoCultura { get; set; }

    public Guid? CodTalhao { get; set; }

    public Guid? CodCultura { get; set; }

    public decimal? NuEspacamentoLinha { get; set; }

    public decimal? NuEspacamentoColuna { get; set; }

    public decimal? VlrCustoFormacao { get; set; }

    public decimal? VidaUtil { get; set; }

    public string? VariedadeClone { get; set; }

    public string? Irrigacao { get; set; }

    public int? AnoPlantio { get; set; }

    /// <summary>
    /// Required: if unset it is DateTime.MinValue; the CULTURA_ATIVA setter copies it into its
    /// cached crop.
    /// </summary>
    public DateTime DatAtivacao { get; set; }

    /// <summary>
    /// Null or a future value keeps the crop eligible for Talhao.CULTURA_ATIVA; for example, a
    /// value one hour in the past excludes it.
    /// </summary>
    public DateTime? DatInativacao { get; set; }

    /// <summary>
    /// In Talhao.CULTURA_ATIVA, null counts as a main crop, the same as false.
    /// </summary>
    public bool? FlgCulturaSecundaria { get; set; }

    public int? NuQtdPlantas { get; set; }

    /// <summary>
    /// Any non-null value keeps the crop out of Talhao.CULTURA_ATIVA.
    /// </summary>
    public int? OrdemCultura { get; set; }

    public string? NmSafraCultura { get; set; }

    public string? Observacao { get; set; }

    public Guid? CodSafra { get; set; }

    public GardatixStatusCulturaEnum? StatusCultura { get; set; }

    public int? TipoCultura { get; set; }

    public DateTime? DatColheita { get; set; }

    public decimal? NuMateriaVerdeColhida { get; set; }

    public decimal? NuMateriaSeca { get; set; }

    public decimal? NuAreaPlantada { get; set; }

    /// <summary>
    /// Only true excludes the crop from Talhao.CULTURA_ATIVA; null and false both pass.
    /// </summary>
    public bool? FlgProducaoVolumoso { get; set; }

    [NotMapped]
    public int CodTalhaoInt { get; set; }

    [NotMapped]
    public int CodCulturaInt { get; set; }

    [NotMapped]
    public int CodSafraInt { get; set; }

    public virtual Common.Safra CodAnoSafraNavigation { get; set; }

    public virtual Cultura CodCulturaNavigation { get; set; }

    public virtual Talhao CodTalhaoNavigation { get; set; }

    public virtual ICollection<AgriculturaAnual.GardatixResultadoAnoSafra> GardatixResultadoAnoSafras { get; set; } = new List<AgriculturaAnual.GardatixResultadoAnoSafra>();

    public virtual ICollection<Planejamento.Planejamento> Planejamentos { get; set; } = new List<Planejamento.Planejamento>();

    public virtual ICollection<TabelasRateio.RateioItem> RateioItems { get; set; } = new List<TabelasRateio.RateioItem>();

    /// <summary>
    /// Not stored and not set in this class, so it is null unless a caller fills it; the same holds
    /// for VlrCustoTotal.
    /// </summary>
    [NotMapped]
    public decimal? VlrCustoSubgrupo { get; set; }

    [NotMapped]
    public decimal? VlrCustoTotal { get; set; }

    /// <summary>
    /// Returns an empty string when CodCulturaNavigation is not loaded or its name is null.
    /// </summary>
    public string NmCultura()
    {
        return CodCulturaNavigation?.NmCultura ?? "";
    }

    public TalhaoCultura() { }

}
