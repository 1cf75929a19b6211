/*
 * Return shape of a controle leiteiro entry keyed by the animal's Guid, with up to three ORDENHA
 * readings, their derived total and the loaded animal under ANIMAL.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteControleLeiteiroReturnDto : BaseDto
{
    [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
    public Guid CodOvLeiteAnimal { get; set; }
    
    [JsonPropertyName("DAT_ORDENHA")]
    public DateTime DatOrdenha { get; set; }
    
    [JsonPropertyName("ORDENHA_1")]
    public decimal? Ordenha1 { get; set; }
    
    [JsonPropertyName("ORDENHA_2")]
    public decimal? Ordenha2 { get; set; }
    
    [JsonPropertyName("ORDENHA_3")]
    public decimal? Ordenha3 { get; set; }
    
    /// <summary>
    /// Sums the three readings, counting any null as zero; for example 1.5, null and 2.0 give 3.5.
    /// It is read-only and gives 0, not null, when all three are missing.
    /// </summary>
    [JsonPropertyName("VLR_TOTAL")]
    public decimal? VLR_TOTAL
    {
        get
        {
            var result = Ordenha1.GetValueOrDefault() + Ordenha2.GetValueOrDefault() + Ordenha3.GetValueOrDefault();

            return result;
        }
    }
    
    [JsonPropertyName("ANIMAL")]
    public OvLeiteAnimalDto? CodOvLeiteAnimalNavigation { get; set; }

}
