/*
 * Links an Atividade to a SubGrupo in a JSON result. The link code is a required int, while both
 * side codes are nullable Guids placed next to their nested objects.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common;

public class AtividadeSubGrupoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_ATIVIDADE_SUBGRUPO")] public int CodAtividadeSubgrupo { get; set; }
    [JsonPropertyName("COD_ATIVIDADE")] public Guid? CodAtividade { get; set; }
    [JsonPropertyName("ATIVIDADE")] public AtividadeReturnDto Atividade { get; set; }
    [JsonPropertyName("COD_SUBGRUPO")] public Guid? CodSubGrupo { get; set; }
    [JsonPropertyName("SUBGRUPO")] public SubGrupoReturnDto SubGrupo { get; set; }
}
