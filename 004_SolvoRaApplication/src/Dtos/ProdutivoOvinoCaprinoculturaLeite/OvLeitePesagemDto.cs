/*
 * Holds one pesagem with its date, weight and optional nested ANIMAL. The animal key comes in two
 * forms: the int under COD_OV_LEITE_ANIMAL_INT and the Guid under the plain COD_OV_LEITE_ANIMAL
 * name.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeitePesagemDto : BaseDto
{
    [JsonPropertyName("COD_OV_LEITE_PESAGEM")]
    public int? COD_OV_LEITE_PESAGEM { get; set; }
    
    [JsonPropertyName("DAT_PESAGEM")]
    public DateTime DAT_PESAGEM { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_ANIMAL_INT")]
    public int COD_OV_LEITE_ANIMAL { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
    public Guid COD_OV_LEITE_ANIMAL_GUID { get; set; }
    
    [JsonPropertyName("VLR_PESO")]
    public decimal VLR_PESO { get; set; }
    
    [JsonPropertyName("ANIMAL")]
    public OvLeiteAnimalDto? ANIMAL { get; set; }
}
