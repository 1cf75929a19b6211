/*
 * Carries a recommendation group for the client under upper-case JSON keys, with an optional
 * nested activity object that stays null until a caller fills it.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class GrupoRecomendacaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_GRUPO_RECOMENDACAO")]
    public int? CodGrupoRecomendacao { get; set; }
    [JsonPropertyName("DSC_GRUPO_RECOMENDACAO")]
    public string? DscGrupoRecomendacao { get; set; }

    [JsonPropertyName("GRUPO_RECOMENDACAO_ATIVIDADE")]
    public GrupoRecomendacaoAtividadeReturnDto? GrupoRecomendacaoAtividades { get; set; } = null;
}
