/*
 * Report row pairing a lot's id and name with a date, a movement type and an animal count. An
 * unset COD_CORTE_LOTE is Guid.Empty. The two strings initialized with null! stay null until
 * assigned, despite their non-nullable declarations.
 */
using System;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioListagemBaixasDto
    {
        [JsonPropertyName("COD_CORTE_LOTE")]
        [Description("COD. LOTE")]
        public Guid COD_CORTE_LOTE { get; set; }

        [JsonPropertyName("NM_LOTE")]
        [Description("LOTE")]
        public string NM_LOTE { get; set; } = null!;

        [JsonPropertyName("DAT_REFERENCIA")]
        [Description("Data")]
        public DateTime DAT_REFERENCIA { get; set; }

        [JsonPropertyName("TIPO_MOVIMENTACAO")]
        [Description("Tipo de Movimentação")]
        public string TIPO_MOVIMENTACAO { get; set; } = null!;

        [JsonPropertyName("QTDE")]
        [Description("Quantidade de Animais")]
        public int QTDE { get; set; }
    }
}
