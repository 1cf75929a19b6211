/*
 * Parameters for an indicator report request: start and end dates, a period count, an indicator
 * number, the FLG_MODELO_ANTIGO flag, a property key, and arrays of safra and talhao keys.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Newtonsoft.Json.Converters;

namespace SolvoRa.Application.Dtos.Indicador;

public class RelIndicadoresParam
{
    [JsonPropertyName("DAT_INICIAL")]
    public DateTime? DAT_INICIAL { get; set; } = null;

    [JsonPropertyName("NU_PERIODOS")]
    public int? NU_PERIODOS { get; set; } = null;

    /// <summary>
    /// Typed as object, so when read by System.Text.Json it holds a JsonElement rather than a bool,
    /// and readers must inspect its kind.
    /// </summary>
    [JsonPropertyName("FLG_MODELO_ANTIGO")]
    public object FLG_MODELO_ANTIGO { get; set; } = null;

    [JsonPropertyName("NU_INDICADOR")]
    public int? NU_INDICADOR { get; set; } = null;

    [JsonPropertyName("DAT_FINAL")]
    public DateTime? DAT_FINAL { get; set; } = null;

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid COD_PROPRIEDADE { get; set; }

    [JsonPropertyName("COD_SAFRAS")]
    public Guid[] COD_SAFRAS { get; set; }

    [JsonPropertyName("COD_TALHOES")]
    public Guid[] COD_TALHOES { get; set; }
}
