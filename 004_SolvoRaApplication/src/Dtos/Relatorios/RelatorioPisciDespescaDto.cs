/*
 * Report row with entry and exit dates, initial and final weights, and two animal counts: one for
 * the lot and one for NU_ANIMAIS_DESPESCADO. All numeric fields are nullable.
 */
using System.Text.Json.Serialization;
using System.ComponentModel;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioPisciDespescaDto
    {
        /// <summary>
        /// Dates are plain strings, so their format is whatever the producer wrote, and no date
        /// parsing happens on deserialization.
        /// </summary>
        [JsonPropertyName("DAT_ENTRADA")]
        [Description("Data Entrada")]
        public string DAT_ENTRADA { get; set; }

        [JsonPropertyName("DAT_SAIDA")]
        [Description("Data Despesca")]
        public string DAT_SAIDA { get; set; }

        [JsonPropertyName("NU_PESO_INICIAL")]
        [Description("Peso Inicial")]
        public decimal? NU_PESO_INICIAL { get; set; }

        [JsonPropertyName("NU_PESO_FINAL")]
        [Description("Peso Final")]
        public decimal? NU_PESO_FINAL { get; set; }

        [JsonPropertyName("NU_ANIMAIS")]
        [Description("Número Animais Lote")]
        public int? NU_ANIMAIS { get; set; }

        [JsonPropertyName("NU_ANIMAIS_DESPESCADO")]
        [Description("Número Animais Despescados")]
        public int? NU_ANIMAIS_DESPESCADO { get; set; }
    }
}
