/*
 * Carries a request tying a recommendation text to a visit, indicator, recommendation group and
 * situation relation code over a period, each property bound to its upper-case JSON name.
 * DscRecomendacao starts as an empty string, so it is null only if a caller sets it so.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Common;

namespace SolvoRa.Application.Requests.Visita;

public class RelVisitaRecomendacaoRequestDto : RequestBase
{
    [JsonPropertyName("COD_GRUPO_RECOMENDACAO")]
    public Guid CodGrupoRecomendacao { get; set; }

    [JsonPropertyName("COD_REL_VIS_SITUACAO_RECOMENDACAO")]
    public Guid CodRelVisSituacaoRecomendacao { get; set; }

    [JsonPropertyName("COD_VISITA")]
    public Guid CodVisita { get; set; }

    [JsonPropertyName("COD_INDICADOR")]
    public Guid CodIndicador { get; set; }

    [JsonPropertyName("DAT_PERIODO_FINAL")]
    public DateTime DatPeriodoFinal { get; set; }

    [JsonPropertyName("DAT_PERIODO_INICIAL")]
    public DateTime DatPeriodoInicial { get; set; }

    [JsonPropertyName("DSC_RECOMENDACAO")]
    public string DscRecomendacao { get; set; } = string.Empty;

}
