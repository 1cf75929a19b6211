/*
 * Returned post-harvest record for a plot, with Guid references to the plot and the harvest
 * production and optional nested records. NotMapped extras carry the plot area, the harvested
 * quantity and the Guids of inputs and processes.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Talhao;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutPosColheitaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_POS_COLHEITA")]
    public int? CodFrutPosColheita { get; set; }

    [JsonPropertyName("COD_FRUT_COLHEITA_PRODUCAO")]
    public Guid CodFrutColheitaProducao { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid CodTalhao { get; set; }

    [JsonPropertyName("DAT_INICIO")]
    public DateTime? DatInicio { get; set; }

    [JsonPropertyName("DAT_TERMINO")]
    public DateTime? DatTermino { get; set; }

    [JsonPropertyName("TIPO_HORA")]
    public string? TipoHora { get; set; }

    [JsonPropertyName("DSC_INSUMOS")]
    public string? DscInsumos { get; set; }

    [JsonPropertyName("DSC_PROCESSOS")]
    public string? DscProcessos { get; set; }

    [JsonPropertyName("NU_QTD_MDOF")]
    public decimal? NuQtdMdof { get; set; }

    [JsonPropertyName("NU_QTD_MDOC")]
    public decimal? NuQtdMdoc { get; set; }

    [JsonPropertyName("NU_QTD_POS_COLHEITA")]
    public decimal? NuQtdPosColheita { get; set; }

    [NotMapped]
    [JsonPropertyName("NU_AREA_TALHAO")]
    public decimal? NuAreaTalhao { get; set; }

    /// <summary>
    /// Read-only and taken from FrutColheitaProducao on each read: it is null when that record is
    /// missing or its NuQtdColhida has no value, and otherwise that value, so 1200 there gives 1200
    /// here; FrutColheitaProducao must be loaded for it to show anything.
    /// </summary>
    [NotMapped]
    [JsonPropertyName("NU_QTD_COLHIDA")]
    public decimal? NU_QTD_COLHIDA => FrutColheitaProducao != null && FrutColheitaProducao.NuQtdColhida.HasValue
        ? FrutColheitaProducao.NuQtdColhida.Value
        : null;

    /// <summary>
    /// Both Guid arrays start empty rather than null, so readers can iterate them even when nothing
    /// was assigned.
    /// </summary>
    [NotMapped]
    [JsonPropertyName("FRUT_INSUMO")]
    public Guid[] FrutInsumo { get; set; } = Array.Empty<Guid>();

    [NotMapped]
    [JsonPropertyName("FRUT_PROCESSO")]
    public Guid[] FrutProcesso { get; set; } = Array.Empty<Guid>();


    [JsonPropertyName("TALHAO")]
    public TalhaoReturnDto? Talhao { get; set; }

    [JsonPropertyName("FRUT_COLHEITA_PRODUCAO")]
    public FrutColheitaProducaoReturnDto? FrutColheitaProducao { get; set; }
}
