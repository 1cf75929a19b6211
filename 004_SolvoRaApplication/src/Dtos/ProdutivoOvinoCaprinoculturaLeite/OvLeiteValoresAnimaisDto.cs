/*
 * Holds the unit value and NU_VIDA_UTIL for an animal category within a propriedade. Both the
 * category and the propriedade are held as an int key and as a Guid.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteValoresAnimaisDto : BaseDto
{
    [JsonPropertyName("COD_OV_LEITE_VALORES_ANIMAIS")]
    public int? COD_OV_LEITE_VALORES_ANIMAIS { get; set; }

    /// <summary>
    /// The int keys serialize with an _INT suffix, while the Guids take the plain
    /// COD_OV_LEITE_CATEGORIA_ANIMAL and COD_PROPRIEDADE names.
    /// </summary>
    [JsonPropertyName("COD_OV_LEITE_CATEGORIA_ANIMAL_INT")]
    public int? COD_OV_LEITE_CATEGORIA_ANIMAL { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_CATEGORIA_ANIMAL")]
    public Guid? COD_OV_LEITE_CATEGORIA_ANIMAL_GUID { get; set; }
    
    [JsonPropertyName("VLR_UNITARIO")]
    public decimal VLR_UNITARIO { get; set; }
    
    [JsonPropertyName("NU_VIDA_UTIL")]
    public int? NU_VIDA_UTIL { get; set; }
    
    [JsonPropertyName("COD_PROPRIEDADE_INT")]
    public int? COD_PROPRIEDADE { get; set; }
    
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE_GUID { get; set; }
}
