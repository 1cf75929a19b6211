/*
 * Pairs a reference date with an integer count, plus a nullable flag that stays null when its key
 * is absent; the date and the count fall back to their defaults instead.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class QtdeLancPorPeriodoDto
{
    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DAT_REFERENCIA { get; set; }
    [JsonPropertyName("QTD_LANC")]
    public int QTD_LANC { get; set; }
    [JsonPropertyName("HAS_DATA_CAPITAL_ANIMAL")]
    public bool? HAS_DATA_CAPITAL_ANIMAL { get; set; }
}
