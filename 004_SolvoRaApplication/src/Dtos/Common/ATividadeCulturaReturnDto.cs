/*
 * Carries one link between an Atividade and a Cultura as JSON: a nullable link code plus both
 * nested result objects under upper-case keys.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Cultura;

namespace SolvoRa.Application.Dtos.Common;

public class AtividadeCulturaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_ATIVIDADE_CULTURA")]
    public int? CodAtividadeCultura { get; set; }
    [JsonPropertyName("ATIVIDADE")] public AtividadeReturnDto Atividade { get; set; }
    [JsonPropertyName("CULTURA")] public CulturaReturnDto Cultura { get; set; }
}
