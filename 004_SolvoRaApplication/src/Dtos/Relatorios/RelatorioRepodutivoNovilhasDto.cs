/*
 * Report row per animal with identification, name, category, a PRENHE_VAZIA_COBERTA text, the
 * ULTIMA_COBERTURA and PREVISAO_PARTO dates, and IDADE_PRIMEIRA_COBERTURA. Both dates are
 * nullable.
 */
using System;
using System.Text.Json.Serialization;
using System.ComponentModel;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioRepodutivoNovilhasDto
    {
        [JsonPropertyName("DSC_IDENTIFICACAO")]
        [Description("Nº BRINCO")]
        public string DSC_IDENTIFICACAO { get; set; }

        [JsonPropertyName("NM_ANIMAL")]
        [Description("NOME DO ANIMAL")]
        public string NM_ANIMAL { get; set; }

        [JsonPropertyName("CATEGORIA_ANIMAL")]
        [Description("CATEGORIA")]
        public string CATEGORIA_ANIMAL { get; set; }

        /// <summary>
        /// Free text, so this type does not restrict it to any fixed set of values.
        /// </summary>
        [JsonPropertyName("PRENHE_VAZIA_COBERTA")]
        [Description("PRENHE VAZIA COBERTA")]
        public string PRENHE_VAZIA_COBERTA {  get; set; }

        [JsonPropertyName("ULTIMA_COBERTURA")]
        [Description("ÚLTIMA COBERTURA")]
        public DateTime? ULTIMA_COBERTURA { get; set; }

        /// <summary>
        /// A nullable string rather than a number, so any age arrives already formatted, and it
        /// cannot be compared numerically without parsing.
        /// </summary>
        [JsonPropertyName("IDADE_PRIMEIRA_COBERTURA")]
        [Description("IDADE PRIMEIRA COBERTURA")]
        public string? IDADE_PRIMEIRA_COBERTURA { get; set; }

        [JsonPropertyName("PREVISAO_PARTO")]
        [Description("PREVISÃO DE PARTO")]
        public DateTime? PREVISAO_PARTO { get; set; }
    }
}
