/*
 * Holds a sêmen record tied to an int animal key, with a FLG_SEXADO flag and an optional nested
 * animal.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteSemenDto : BaseDto
{
    [JsonPropertyName("COD_OV_LEITE_SEMEN")]
    public int? COD_OV_LEITE_SEMEN { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_ANIMAL")]
    public int COD_OV_LEITE_ANIMAL { get; set; }
    
    /// <summary>
    /// BoolConverterUtilities applies only when Newtonsoft.Json serializes this type;
    /// System.Text.Json uses the JsonPropertyName and its own bool handling.
    /// </summary>
    [JsonPropertyName("FLG_SEXADO")]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_SEXADO { get; set; }
    
    [JsonPropertyName("ANIMAL")]
    public OvLeiteAnimalDto? ANIMAL { get; set; }
}
