/*
 * Carries one animal movement with its date, an optional value, and animal and type keys in both
 * int and Guid form.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteMovimentacaoAnimalDto : BaseDto
{
    [JsonPropertyName("COD_OV_LEITE_MOVIMENTACAO_ANIMAL")]
    public int? COD_OV_LEITE_MOVIMENTACAO_ANIMAL { get; set; }
    
    [JsonPropertyName("DAT_MOVIMENTACAO")]
    public DateTime DAT_MOVIMENTACAO { get; set; }
    
    /// <summary>
    /// Int keys serialize with an _INT suffix and the Guids take the plain names.
    /// ToMovimentacaoAnimal in OvLeiteMovimentacaoAnimalMultiplaDto fills only the Guid keys, so
    /// the ints stay 0 there.
    /// </summary>
    [JsonPropertyName("COD_OV_LEITE_ANIMAL_INT")]
    public int COD_OV_LEITE_ANIMAL { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_TIPO_MOVIMENTACAO_INT")]
    public int COD_OV_LEITE_TIPO_MOVIMENTACAO { get; set; }
    
    [JsonPropertyName("VLR_ENVOLVIDO")]
    public decimal? VLR_ENVOLVIDO { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
    public Guid COD_OV_LEITE_ANIMAL_GUID { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_TIPO_MOVIMENTACAO")]
    public Guid COD_OV_LEITE_TIPO_MOVIMENTACAO_GUID { get; set; }
}
