/*
 * Lookup of a tipo de evento sanitário tied to a propriedade, with an optional id and description.
 * The propriedade's int key serializes as COD_PROPRIEDADE_INT and its Guid as COD_PROPRIEDADE.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteTipoEventoSanitarioDto : BaseDto
{
    [JsonPropertyName("COD_PROPRIEDADE_INT")]
    public int? COD_PROPRIEDADE { get; set; }
    
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE_GUID { get; set; }
    
    [JsonPropertyName("COD_OV_LEITE_TIPO_EVENTO_SANITARIO")]
    public int? COD_OV_LEITE_TIPO_EVENTO_SANITARIO { get; set; }
    
    [JsonPropertyName("DSC_TIPO_EVENTO_SANITARIO")]
    public string? DSC_TIPO_EVENTO_SANITARIO { get; set; }
}
