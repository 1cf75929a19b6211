/*
 * Vegetable record for JSON: the type key travels as a GUID under COD_TIPO_HORTALICA, and the
 * ignored integer key stays server-side.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Olericultura;

public class OleHortalicaDto : BaseDto
{
    [JsonPropertyName("COD_HORTALICA")] public int? COD_HORTALICA { get; set; }

    [JsonPropertyName("NM_HORTALICA")] public string NM_HORTALICA { get; set; }

    [JsonIgnore]
    [JsonPropertyName("COD_TIPO_HORTALICA_INT")]
    public int COD_TIPO_HORTALICA { get; set; }
    
    [JsonPropertyName("COD_TIPO_HORTALICA")]
    public Guid COD_TIPO_HORTALICA_GUID { get; set; }
}
