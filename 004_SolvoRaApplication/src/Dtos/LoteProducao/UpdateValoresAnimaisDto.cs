/*
 * Per-category animal value row: a unit value, an optional useful-life count, an optional property
 * id and an optional integer code, each under its own upper-case JSON key.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.LoteProducao;

public class UpdateValoresAnimaisDto : BaseDto
{
    [JsonPropertyName("VLR_UNITARIO")]
    public decimal VLR_UNITARIO { get; set; }

    [JsonPropertyName("COD_VALORES_ANIMAIS")]
    public int? COD_VALORES_ANIMAIS { get; set; }

    [JsonPropertyName("COD_CATEGORIA_ANIMAL")]
    public Guid COD_CATEGORIA_ANIMAL { get; set; }

    [JsonPropertyName("NU_VIDA_UTIL")]
    public int? NU_VIDA_UTIL { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE { get; set; }
}
