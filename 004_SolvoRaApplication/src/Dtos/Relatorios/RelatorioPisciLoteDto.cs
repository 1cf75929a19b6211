/*
 * Report row describing a lot: species, production system, total area, animal and tank numbers,
 * initial and forecast final weights, three dates and a status code. Every numeric field is
 * nullable, and the dates are strings, as in RelatorioPisciDespescaDto.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using System.ComponentModel;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioPisciLoteDto
    {
        [JsonPropertyName("NM_LOTE")]
        [Description("Lote")]
        public string NM_LOTE { get; set; }

        [JsonPropertyName("NM_ESPECIE")]
        [Description("Espécie")]
        public string NM_ESPECIE { get; set; }

        [JsonPropertyName("DSC_SISTEMA_PROD")]
        [Description("Sistema de Produção")]
        public string DSC_SISTEMA_PROD { get; set; }

        [JsonPropertyName("NU_AREA_TOTAL")]
        [Description("Área Total")]
        public decimal? NU_AREA_TOTAL { get; set; }

        [JsonPropertyName("NU_ANIMAIS")]
        [Description("Número Animais Lote")]
        public int? NU_ANIMAIS { get; set; }

        [JsonPropertyName("NU_TANQUE_VIVEIRO")]
        [Description("Número Tanque Viveiro")]
        public int? NU_TANQUE_VIVEIRO { get; set; }

        [JsonPropertyName("NU_PESO_INICIAL")]
        [Description("Peso Inicial")]
        public decimal? NU_PESO_INICIAL { get; set; }

        [JsonPropertyName("NU_PREV_PESO_FINAL")]
        [Description("Previsão Peso Final")]
        public decimal? NU_PREV_PESO_FINAL { get; set; }

        /// <summary>
        /// Held as text, so no date parsing or validation happens here, and sorting by these fields
        /// compares strings, not dates.
        /// </summary>
        [JsonPropertyName("DAT_ENTRADA")]
        [Description("Data de Entrada")]
        public string DAT_ENTRADA { get; set; }

        [JsonPropertyName("DAT_PREV_SAIDA")]
        [Description("Data Previsão Saída")]
        public string DAT_PREV_SAIDA { get; set; }

        [JsonPropertyName("DAT_ENCERRAMENTO_LOTE")]
        [Description("Data de Encerramento Lote")]
        public string DAT_ENCERRAMENTO_LOTE { get; set; }

        /// <summary>
        /// A bare nullable int; this type defines no mapping from code to meaning.
        /// </summary>
        [JsonPropertyName("COD_STATUS")]
        [Description("Status")]
        public int? COD_STATUS { get; set; }
    }
}
