/*
 * Maps the animal value setting's upper-case JSON keys onto PascalCase properties. The category,
 * property and visit keys are typed as Guid here, instead of the int keys used by
 * CorteValoresAnimaisDto.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteValoresAnimaisReturnDto: BaseDto
{
    [JsonPropertyName("COD_VALORES_ANIMAIS")]
    public int? CodValoresAnimais { get; set; }
    
    /// <summary>
    /// The JSON key COD_CATEGORIA_ANIMAL binds to CodCorteAnimalCategoria. The serializer matches
    /// on the attribute name, not the property name.
    /// </summary>
    [JsonPropertyName("COD_CATEGORIA_ANIMAL")]
    public Guid CodCorteAnimalCategoria { get; set; }
    
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }
    
    [JsonPropertyName("COD_VISITA")]
    public Guid? CodVisita { get; set; }
    
    [JsonPropertyName("NU_VIDA_UTIL")]
    public int? NuVidaUtil { get; set; }

    [JsonPropertyName("PESO_MEDIO_CATEGORIA")]
    public decimal? PesoMedioCategoria { get; set; }
    
    [JsonPropertyName("UNIDADE")]
    public string? Unidade { get; set; }
    
    [JsonPropertyName("VLR_MEDIO_CATEGORIA")]
    public decimal? VlrMedioCategoria { get; set; }
    
    [JsonPropertyName("VLR_UNITARIO")]
    public decimal VlrUnitario { get; set; }
}
