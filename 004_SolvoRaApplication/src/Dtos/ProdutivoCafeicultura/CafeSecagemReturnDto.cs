/*
 * Response form of the drying entry, which maps its Pascal-case properties to the input DTO's
 * upper-case key names.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class CafeSecagemReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_SECAGEM")]
    public int? CodCafeSecagem { get; set; }

    [JsonPropertyName("DSC_SECAGEM")]
    public string DscCafeSecagem { get; set; }
}
