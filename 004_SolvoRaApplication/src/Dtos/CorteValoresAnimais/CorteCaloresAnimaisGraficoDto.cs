/*
 * Chart row of animal values: a reference date or label, category, unit and value, plus an
 * inconsistency flag; unlike its neighbouring DTOs it derives from no base class.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.CorteValoresAnimais
{
    public class CorteCaloresAnimaisGraficoDto
    {
        [JsonPropertyName("DAT_REFERENCIA")]
        public DateTime? DAT_REFERENCIA { get; set; }

        [JsonPropertyName("REFERENCIA")]
        public string? REFERENCIA { get; set; }

        [JsonPropertyName("NM_CATEGORIA")]
        public string NM_CATEGORIA { get; set; }

        [JsonPropertyName("UNIDADE")]
        public string UNIDADE { get; set; }

        [JsonPropertyName("VALOR")]
        public decimal? VALOR { get; set; }

        [JsonPropertyName("INCONSISTENTE")]
        public bool? INCONSISTENTE { get; set; }
    }
}
