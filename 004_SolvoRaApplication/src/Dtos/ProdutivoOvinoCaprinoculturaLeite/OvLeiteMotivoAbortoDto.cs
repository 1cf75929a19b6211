/*
 * Lookup entry of a motivo de aborto: an optional int key and DSC_MOTIVO text.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteMotivoAbortoDto : BaseDto
{
    [JsonPropertyName("COD_MOTIVO_ABORTO")]
    public int? COD_MOTIVO_ABORTO { get; set; }
    
    [JsonPropertyName("DSC_MOTIVO")]
    public string? DSC_MOTIVO { get; set; }
}
