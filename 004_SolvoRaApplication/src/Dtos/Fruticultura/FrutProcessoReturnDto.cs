/*
 * Returned process record, serialized as COD_FRUT_PROCESSO and DSC_PROCESSO.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutProcessoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_FRUT_PROCESSO")]
    public int? CodFrutProcesso { get; set; }

    [JsonPropertyName("DSC_PROCESSO")]
    public string? DscProcesso { get; set; }
}
