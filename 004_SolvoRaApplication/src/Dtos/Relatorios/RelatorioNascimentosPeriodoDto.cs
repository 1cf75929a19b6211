using System;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios
{
    /// <summary>
    /// Births per reference date, split by sex.
    /// </summary>
    public class RelatorioNascimentosPeriodoDto
    {
        [JsonPropertyName("DAT_REFERENCIA")]
        [Description("REFERÊNCIA")]
        public DateTime DAT_REFERENCIA { get; set; }

        /// <summary>
        /// Null and 0 differ here: null means no value was supplied for that sex.
        /// </summary>
        [JsonPropertyName("FEMEA")]
        [Description("FÊMEA")]
        public int? FEMEA { get; set; }

        [JsonPropertyName("MACHO")]
        [Description("MACHO")]
        public int? MACHO { get; set; }

    }
}
