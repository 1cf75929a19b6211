/*
 * Update request for an OvLeite per-category unit value and optional lifespan, scoped to a
 * property. Its own key is a nullable int, while its category and property references are nullable
 * Guids.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class UpdateOvLeiteValoresAnimaisDto : RequestBase
{
    [JsonPropertyName("COD_OV_LEITE_VALORES_ANIMAIS")]
    public int? COD_OV_LEITE_VALORES_ANIMAIS { get; set; }

    [JsonPropertyName("COD_OV_LEITE_CATEGORIA_ANIMAL")]
    public Guid? COD_OV_LEITE_CATEGORIA_ANIMAL { get; set; }

    [JsonPropertyName("VLR_UNITARIO")]
    public decimal VLR_UNITARIO { get; set; }

    [JsonPropertyName("NU_VIDA_UTIL")]
    public int? NU_VIDA_UTIL { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE { get; set; }
}
