/*
 * Holds one biometria reading for a lot, keyed by COD_LOTE. Its upper-case property names double
 * as the JSON keys.
 */
using System.Text.Json.Serialization;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.Pisicultura;

public partial class PisciBiometriaDto : BaseDto
{
    [JsonPropertyName("COD_BIOMETRIA")]
    public int? COD_BIOMETRIA { get; set; }

    [JsonPropertyName("DAT_BIOMETRIA")]
    public DateTime? DAT_BIOMETRIA { get; set; }

    [JsonPropertyName("COD_LOTE")]
    public int? COD_LOTE { get; set; }

    [JsonPropertyName("NU_PESO")]
    public decimal? NU_PESO { get; set; }

    [JsonPropertyName("NU_ANIMAIS_MORTO")]
    public int? NU_ANIMAIS_MORTO { get; set; }

    [JsonPropertyName("GMD")]
    public decimal? GMD { get; set; }

    /// <summary>
    /// Each serializer gets its own converter, ConverterBoolUtilities for System.Text.Json and
    /// BoolConverterUtilities for Newtonsoft.Json. Newtonsoft ignores JsonPropertyName, but the
    /// property name already equals the key.
    /// </summary>
    [JsonPropertyName("FLG_KILO_P_GRAMA")] 
    [System.Text.Json.Serialization.JsonConverter(typeof(ConverterBoolUtilities))]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_KILO_P_GRAMA { get; set; }
}
