/*
 * Return shape linking a recommendation group to an activity. It gives each link both as a code
 * and as a nested return object, with RowId taken from BaseReturnDto.
 */
#nullable disable

using SolvoRa.Application.Dtos.Common;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class GrupoRecomendacaoAtividadeReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_GRUPO_RECOMEND_ATIV")]
    public int? CodGrupoRecomendAtiv { get; set; }

    [JsonPropertyName("COD_ATIVIDADE")]
    public Guid? CodAtividade { get; set; }

    [JsonPropertyName("ATIVIDADE")]
    public AtividadeReturnDto Atividade { get; set; }

    [JsonPropertyName("COD_GRUPO_RECOMENDACAO")]
    public Guid? CodGrupoRecomendacao { get; set; }

    [JsonPropertyName("GRUPO_RECOMENDACAO")]
    public GrupoRecomendacaoReturnDto GrupoRecomendacao { get; set; }
}
