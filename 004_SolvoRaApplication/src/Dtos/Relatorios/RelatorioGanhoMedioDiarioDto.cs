/*
 * Holds one report row per NM_LOTE and REFERENCIA with its GMD value, labeled "GMD (g)". GMD is
 * nullable, so a row may have no value instead of zero.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioGanhoMedioDiarioDto
    {
        [JsonPropertyName("NM_LOTE")]
        [Description("Lote")]
        public string NM_LOTE { get; set; }

        [JsonPropertyName("REFERENCIA")]
        [Description("Referência")]
        public string REFERENCIA { get; set; }

        [JsonPropertyName("GMD")]
        [Description("GMD (g)")]
        public decimal? GMD { get; set; }
    }
}
