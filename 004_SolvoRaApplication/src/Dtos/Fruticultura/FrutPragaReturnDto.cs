/*
 * Returned pest record, serialized with System.Text.Json as COD_FRUT_PRAGA and NM_PRAGA.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutPragaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_PRAGA")]
    public int? CodFrutPraga { get; set; }

    [JsonPropertyName("NM_PRAGA")]
    public string? NmPraga { get; set; }
}
