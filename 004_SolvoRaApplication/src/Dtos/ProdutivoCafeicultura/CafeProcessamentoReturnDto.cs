/*
 * Response form of the processing entry, which writes its Pascal-case properties under the
 * upper-case keys that the input DTO uses as property names.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class CafeProcessamentoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_PROCESSAMENTO")]
    public int? CodCafeProcessamento { get; set; }

    [JsonPropertyName("DSC_PROCESSAMENTO")]
    public string DscCafeProcessamento { get; set; }
}
