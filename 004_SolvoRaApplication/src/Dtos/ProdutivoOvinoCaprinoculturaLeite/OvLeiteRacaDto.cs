/*
 * Lookup entry of a raça tied to its espécie by an int key under COD_OV_LEITE_ESPECIE_INT and a
 * Guid under the plain name, with an optional DSC_RACA text.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteRacaDto : BaseDto
{
    [JsonPropertyName("COD_OV_LEITE_RACA")]
    public int? COD_OV_LEITE_RACA { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_ESPECIE_INT")]
    public int? COD_OV_LEITE_ESPECIE { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_ESPECIE")]
    public Guid? COD_OV_LEITE_ESPECIE_GUID { get; set; }
    
    [JsonPropertyName("DSC_RACA")]
    public string? DSC_RACA { get; set; }
}
