/*
 * Lookup entry pairing an optional int key with a DSC_ESPECIE description, under matching JSON
 * names.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteEspecieDto : BaseDto
{
    [JsonPropertyName("COD_OV_LEITE_ESPECIE")]
    public int? COD_OV_LEITE_ESPECIE { get; set; }
    
    [JsonPropertyName("DSC_ESPECIE")]
    public string? DSC_ESPECIE { get; set; }
}
