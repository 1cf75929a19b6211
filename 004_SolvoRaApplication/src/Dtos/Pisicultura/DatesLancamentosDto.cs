/*
 * Wraps a single nullable DAT_LANCAMENTO value under its own JSON key.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Pisicultura;

public class DatesLancamentosDto
{
    [JsonPropertyName("DAT_LANCAMENTO")]
    public DateTime? DAT_LANCAMENTO { get; set; }
}
