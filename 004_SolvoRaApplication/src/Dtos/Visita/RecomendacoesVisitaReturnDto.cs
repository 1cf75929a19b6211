/*
 * Returns one recommendation tied to a visit, with flat keys to the group, situation, indicator
 * and visit beside optional nested group, indicator and situation objects. The nested objects
 * start null and carry content only when a caller fills them. The period dates are non-nullable,
 * so a missing key leaves DateTime.MinValue, while the visit date is nullable and stays null
 * instead.
 */
using SolvoRa.Application.Dtos.Common;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class RecomendacoesVisitaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_GRUPO_RECOMENDACAO")]
    public Guid COD_GRUPO_RECOMENDACAO { get; set; }
    [JsonPropertyName("COD_REL_VIS_SITUACAO_RECOMENDACAO")]
    public Guid COD_REL_VIS_SITUACAO_RECOMENDACAO { get; set; }
    [JsonPropertyName("COD_REL_VISITA_RECOMENDACAO")]
    public int? COD_REL_VISITA_RECOMENDACAO { get; set; }
    [JsonPropertyName("DAT_PERIODO_INICIAL")]
    public DateTime DAT_PERIODO_INICIAL { get; set; }
    [JsonPropertyName("DAT_PERIODO_FINAL")]
    public DateTime DAT_PERIODO_FINAL { get; set; }
    [JsonPropertyName("COD_VISITA")]
    public Guid COD_VISITA { get; set; }
    [JsonPropertyName("COD_INDICADOR")]
    public Guid? COD_INDICADOR { get; set; }
    [JsonPropertyName("DSC_RECOMENDACAO")]
    public string? DSC_RECOMENDACAO { get; set; }
    /// <summary>
    /// The only lower-case key in this type; nullable, so it serializes as null unless set.
    /// </summary>
    [JsonPropertyName("disabled")]
    public bool? Disabled { get; set; }

    [JsonPropertyName("GRUPO_RECOMENDACAO")]
    public GrupoRecomendacaoReturnDto? GRUPO_RECOMENDACAO { get; set; } = null;
    [JsonPropertyName("INDICADOR")]
    public IndicadorReturnDto? INDICADOR { get; set; } = null;
    [JsonPropertyName("REL_VIS_SITUACAO_RECOMENDACAO")]
    public  RelVisSituacaoRecomendacaoReturnDto? REL_VIS_SITUACAO_RECOMENDACAO { get; set; } = null;
    [JsonPropertyName("DAT_VISITA")]
    public DateTime? DAT_VISITA { get; set; }
}
