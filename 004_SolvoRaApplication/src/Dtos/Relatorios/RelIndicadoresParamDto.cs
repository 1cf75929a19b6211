/*
 * A reference month with a count, serialised under the same names by both Newtonsoft.Json and
 * System.Text.Json.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelIndicadoresParamDto
{
    [JsonProperty("DAT_REFERENCIA")]
    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DAT_REFERENCIA { get; set; }

    [JsonProperty("QTD")]
    [JsonPropertyName("QTD")]
    public int QTD { get; set; }

    /// <summary>
    /// Read-only and formatted from DAT_REFERENCIA as MM/yyyy, so a default date gives 01/0001.
    /// </summary>
    [JsonProperty("LABEL")]
    [JsonPropertyName("LABEL")]
    public string LABEL { get { return DAT_REFERENCIA.ToString("MM/yyyy"); } }
}
