/*
 * Carries an animal value setting: category, property and visit keys, unit price, useful life,
 * unit, and average category weight and value. All of its keys are nullable ints.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteValoresAnimaisDto: BaseDto
{
    [JsonPropertyName("COD_VALORES_ANIMAIS")]
    public int? COD_VALORES_ANIMAIS { get; set; }
    
    [JsonPropertyName("COD_CATEGORIA_ANIMAL")]
    public int? COD_CATEGORIA_ANIMAL { get; set; }
    
    [JsonPropertyName("COD_PROPRIEDADE")]
    public int? COD_PROPRIEDADE { get; set; }
    
    [JsonPropertyName("COD_VISITA")]
    public int? COD_VISITA { get; set; }
    
    /// <summary>
    /// VLR_UNITARIO is the only non-nullable property declared here, so it reads as 0 when absent.
    /// JsonPropertyName pins the upper-case keys against any naming policy.
    /// </summary>
    [JsonPropertyName("VLR_UNITARIO")]
    public decimal VLR_UNITARIO { get; set; }
    
    [JsonPropertyName("NU_VIDA_UTIL")]
    public int? NU_VIDA_UTIL { get; set; }
    
    [JsonPropertyName("UNIDADE")]
    public string? UNIDADE { get; set; }
    
    [JsonPropertyName("PESO_MEDIO_CATEGORIA")]
    public decimal? PESO_MEDIO_CATEGORIA { get; set; }
    
    [JsonPropertyName("VLR_MEDIO_CATEGORIA")]
    public decimal? VLR_MEDIO_CATEGORIA { get; set; }
}
