/*
 * Links one Atividade to one Indicador in a JSON result, giving each side both as a Guid code and
 * as a nested object; the link's own int code may be null.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common
{
    public class AtividadeIndicadorReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_ATIVIDADE_INDICADOR")] public int? CodAtividadeIndicador { get; set; }
        [JsonPropertyName("COD_ATIVIDADE")] public Guid CodAtividade { get; set; }
        [JsonPropertyName("ATIVIDADE")] public AtividadeReturnDto Atividade { get; set; }
        [JsonPropertyName("COD_INDICADOR")] public Guid CodIndicador { get; set; }
        [JsonPropertyName("INDICADOR")] public IndicadorReturnDto Indicador { get; set; }
    }
}
