using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Pisicultura;

/// <summary>
/// Species with its JSON names.
/// </summary>
public class PisciEspecieDto : BaseDto
{
    [JsonPropertyName("COD_ESPECIE")]
    public int? COD_ESPECIE { get; set; }
    [JsonPropertyName("NM_ESPECIE")]
    public string? NM_ESPECIE { get; set; }
}
