/*
 * Carries an animal value setting with its category and property, each as a Guid key plus an
 * optional nested object. It also holds a separate PROPRIEDADE_RowId key.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Propriedade;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite.ValoresAnimais;

public class ValoresAnimaisReturnDto: BaseReturnDto
{
    [JsonPropertyName("COD_VALORES_ANIMAIS")]
    public int? CodValoresAnimais { get; set; }
    
    [JsonPropertyName("COD_CATEGORIA_ANIMAL")]
    public Guid CodCategoriaAnimal { get; set; }
    
    [JsonPropertyName("CATEGORIA_ANIMAL")]
    public CategoriaAnimalReturnDto? CategoriaAnimal { get; set; }
    
    [JsonPropertyName("VLR_UNITARIO")]
    public decimal VlrUnitario { get; set; }

    [JsonPropertyName("NU_VIDA_UTIL")]
    public int? NuVidaUtil { get; set; }
    
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? CodPropriedade { get; set; }
    
    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto? Propriedade { get; set; }

    /// <summary>
    /// PROPRIEDADE_RowId is its own nullable Guid, bound separately from CodPropriedade and from
    /// the nested Propriedade.
    /// </summary>
    [JsonPropertyName("PROPRIEDADE_RowId")]
    public Guid? PropriedadeRowId { get; set; }
}
