/*
 * Returns a visit recommendation with Guid keys and the nested visit, indicator, situation and
 * group objects they point to. The nested objects and the text are initialized with null!, which
 * only quiets nullable warnings, so they stay null until set.
 */
using SolvoRa.Application.Dtos.Common;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class RelVisitaRecomendacaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_REL_VISITA_RECOMENDACAO")]
public int? CodRelVisitaRecomendacao { get; set; }

    [JsonPropertyName("DAT_PERIODO_INICIAL")]
public DateTime DatPeriodoInicial { get; set; }

    [JsonPropertyName("DAT_PERIODO_FINAL")]
public DateTime DatPeriodoFinal { get; set; }

    [JsonPropertyName("COD_VISITA")]
public Guid CodVisita { get; set; }

    [JsonPropertyName("VISITA")]
    public VisitaReturnDto Visita { get; set; } = null!;

    /// <summary>
    /// The only nullable Guid key, so a recommendation need not point to an indicator.
    /// </summary>
    [JsonPropertyName("COD_INDICADOR")]
public Guid? CodIndicador { get; set; }

    [JsonPropertyName("INDICADOR")]
    public IndicadorReturnDto Indicador { get; set; } = null!;

    [JsonPropertyName("COD_REL_VIS_SITUACAO_RECOMENDACAO")]
public Guid CodRelVisSituacaoRecomendacao { get; set; }

    [JsonPropertyName("REL_VIS_SITUACAO_RECOMENDACAO")]
    public RelVisSituacaoRecomendacaoReturnDto RelVisSituacaoRecomendacao { get; set; } = null!;

    [JsonPropertyName("COD_GRUPO_RECOMENDACAO")]
public Guid CodGrupoRecomendacao { get; set; }

    [JsonPropertyName("GRUPO_RECOMENDACAO")]
    public GrupoRecomendacaoReturnDto GrupoRecomendacao { get; set; } = null!;

    [JsonPropertyName("DSC_RECOMENDACAO")]
public string DscRecomendacao { get; set; } = null!;

    /// <summary>
    /// Non-nullable, unlike the nullable visit date in RecomendacoesVisitaReturnDto, so an unset
    /// value serializes as DateTime.MinValue.
    /// </summary>
    [JsonPropertyName("DAT_VISITA")]
public DateTime DatVisita { get; set; }
}
