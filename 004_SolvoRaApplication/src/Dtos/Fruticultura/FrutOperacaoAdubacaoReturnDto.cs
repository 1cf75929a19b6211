/*
 * Output shape for a fertilization operation, exposing key and name under the input DTO's JSON
 * names.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutOperacaoAdubacaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_OPERACAO_ADUBACAO")]
    public int? CodFrutOperacaoAdubacao { get; set; }

    [JsonPropertyName("NM_OPERACAO_ADUBACAO")]
    public string NmOperacaoAdubacao { get; set; }
}
