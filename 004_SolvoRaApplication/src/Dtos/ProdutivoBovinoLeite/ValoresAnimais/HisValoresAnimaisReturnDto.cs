/*
 * Carries a value-history entry whose PascalCase properties are bound to upper-case JSON keys. It
 * holds both the Guid keys and optional nested value-setting and property objects.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Propriedade;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite.ValoresAnimais;

public class HisValoresAnimaisReturnDto: BaseReturnDto
{
    [JsonPropertyName("COD_HIS_VALORES_ANIMAIS")]
    public int?  CodHisValoresAnimais { get; set; }
    
    [JsonPropertyName("COD_VALORES_ANIMAIS")]
    public Guid CodValoresAnimais { get; set; }
    
    /// <summary>
    /// ValoresAnimais and Propriedade are nullable, so either can be null even when its matching
    /// key is set.
    /// </summary>
    [JsonPropertyName("VALORES_ANIMAIS")]
    public ValoresAnimaisReturnDto? ValoresAnimais { get; set; }
        
    [JsonPropertyName("COD_CATEGORIA_ANIMAL")]
    public Guid CodCategoriaAnimal { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? CodPropriedade { get; set; }
    
    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto? Propriedade { get; set; }
    
    [JsonPropertyName("VLR_UNITARIO")]
    public decimal VlrUnitario { get; set; }

    [JsonPropertyName("NU_VIDA_UTIL")]
    public int? NuVidaUtil { get; set; }
}
