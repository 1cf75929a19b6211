/*
 * One indicator value row, optionally tied to a plot through COD_TALHAO and NM_TALHAO. VALOR is
 * null when no value was set, which is distinct from zero.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class REL_INDICADORES_VALORES_CAFEICULTURA_1DTO
{
    [JsonPropertyName("ID")]
    [Description("ID")]
    public int ID { get; set; } = 0;

    [JsonPropertyName("NUMERO")]
    [Description("NUMERO")]
    public int NUMERO { get; set; } = 0;

    [JsonPropertyName("INDICADOR")]
    [Description("INDICADOR")]
    public string INDICADOR { get; set; }

    /// <summary>
    /// Only ID, NUMERO, INDICADOR and UNIDADE carry Description attributes; VALOR and the plot
    /// fields do not.
    /// </summary>
    [JsonPropertyName("VALOR")]
    public decimal? VALOR { get; set; } = null;

    [JsonPropertyName("UNIDADE")]
    [Description("UNIDADE")]
    public string UNIDADE { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid? COD_TALHAO { get; set; }

    [JsonPropertyName("NM_TALHAO")]
    public string? NM_TALHAO { get; set; }

}
