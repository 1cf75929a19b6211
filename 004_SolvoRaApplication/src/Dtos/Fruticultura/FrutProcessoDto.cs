/*
 * Process record whose upper-case property names also serve as its System.Text.Json keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura;

public class FrutProcessoDto : BaseDto
{
    [JsonPropertyName("COD_FRUT_PROCESSO")]
    public int? COD_FRUT_PROCESSO { get; set; }
    [JsonPropertyName("DSC_PROCESSO")]
    public string? DSC_PROCESSO { get; set; }
}
