/*
 * Return shape of a pesagem keyed by the animal's Guid, with the weight under VLR_PESO and the
 * loaded animal under ANIMAL. It has no own id or int keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeitePesagemReturnDto : BaseDto
{
    [JsonPropertyName("DAT_PESAGEM")]
    public DateTime DatPesagem { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
    public Guid CodOvLeiteAnimal { get; set; }
    
    [JsonPropertyName("VLR_PESO")]
    public decimal VlrPeso { get; set; }
    
    [JsonPropertyName("ANIMAL")]
    public OvLeiteAnimalDto? CodOvLeiteAnimalNavigation { get; set; }
}
