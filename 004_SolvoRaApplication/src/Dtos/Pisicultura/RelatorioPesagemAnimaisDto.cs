/*
 * Weighing report row with no BaseDto base. Each Description attribute gives a column label, and
 * the weight label states grams.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Pisicultura;

public class RelatorioPesagemAnimaisDto
{
    [JsonPropertyName("NM_LOTE")]
    [Description("Lote")]
    public string? NM_LOTE { get; set; }

    [JsonPropertyName("REFERENCIA")]
    [Description("Referência")]
    public string? REFERENCIA { get; set; }

    [JsonPropertyName("NU_PESO")]
    [Description("Peso (g)")]
    public decimal? NU_PESO { get; set; }
}
