/*
 * Report row with an animal's identification, name, category and DATA_ULT_SECAGEM date. Every
 * field is nullable, so a row may lack any of them, and each Description holds upper-case label
 * text.
 */
using System;
using System.Text.Json.Serialization;
using System.ComponentModel;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioUltimaSecagemDto
    {
        [JsonPropertyName("DSC_IDENTIFICACAO")]
        [Description("Nº BRINCO")]
        public string? DSC_IDENTIFICACAO { get; set; }

        [JsonPropertyName("NM_ANIMAL")]
        [Description("NOME DO ANIMAL")]
        public string? NM_ANIMAL { get; set; }

        [JsonPropertyName("CATEGORIA_ANIMAL")]
        [Description("CATEGORIA")]
        public string? CATEGORIA_ANIMAL { get; set; }

        [JsonPropertyName("DATA_ULT_SECAGEM")]
        [Description("DATA ÚLTIMA SECAGEM")]
        public DateTime? DATA_ULT_SECAGEM { get; set; }
    }
}
