/*
 * Holds one set of six herd reproduction indicators, IND_1 to IND_6, as nullable decimals whose
 * meaning is given only by their Description captions. As the T of DxDataGridDto, each becomes a
 * "decimal" column captioned by that text; the values arrive already computed and nothing here
 * derives them.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class IndicadoresReprodutivoRebanhoDto
{
    [JsonPropertyName("IND_1")]
    [Description("% VACAS LACTAÇÃO / TOT. REBANHO")]
    public decimal? IND_1 { get; set; }

    [JsonPropertyName("IND_2")]
    [Description("% VACAS LACTAÇÃO / TOT. MATRIZES")]
    public decimal? IND_2 { get; set; }

    [JsonPropertyName("IND_3")]
    [Description("MÉDIA INTERV. PARTOS REBANHO")]
    public decimal? IND_3 { get; set; }

    [JsonPropertyName("IND_4")]
    [Description("TAXA PRENHEZ MATRIZES")]
    public decimal? IND_4 { get; set; }

    [JsonPropertyName("IND_5")]
    [Description("PERIODO SERV. MÉDIO")]
    public decimal? IND_5 { get; set; }

    [JsonPropertyName("IND_6")]
    [Description("TAXA CONCEPÇÃO")]
    public decimal? IND_6 { get; set; }
}
