/*
 * Report row for one animal's movement: identification, name, category, movement type, date and
 * reason text. Description attributes hold upper-case label text for each field.
 */
using System;
using System.Text.Json.Serialization;
using System.ComponentModel;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioMovimentacaoDto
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

        [JsonPropertyName("NM_TIPO_MOVIMENTACAO")]
        [Description("TIPO MOVIMENTAÇÃO")]
        public string NM_TIPO_MOVIMENTACAO { get; set; }

        /// <summary>
        /// The only nullable property here, so a movement row may have no date while the string
        /// fields stay non-nullable in declaration.
        /// </summary>
        [JsonPropertyName("DAT_MOVIMENTACAO")]
        [Description("DATA DA MOVIMENTAÇÃO")]
        public DateTime? DAT_MOVIMENTACAO { get; set;}

        [JsonPropertyName("DSC_MOTIVO_MOVIMENTACAO")]
        [Description("MOTIVO")]
        public string DSC_MOTIVO_MOVIMENTACAO { get; set; }
    }
}
