/*
 * Report row with a lot, a reference text and PERC_MORTALIDADE. The percentage is a nullable
 * double, unlike the decimal figures in other reports, and all three fields may be null.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioMortalidadeDto
    {
        [JsonPropertyName("NM_LOTE")]
        [Description("Lote")]
        public string? NM_LOTE { get; set; }

        [JsonPropertyName("REFERENCIA")]
        [Description("Referência")]
        public string? REFERENCIA { get; set; }

        [JsonPropertyName("PERC_MORTALIDADE")]
        [Description("% Mortalidade")]
        public double? PERC_MORTALIDADE { get; set; }
    }
}
