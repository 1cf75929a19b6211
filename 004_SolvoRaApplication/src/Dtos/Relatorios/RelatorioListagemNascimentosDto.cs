/*
 * Report row with a reference date, a category and an animal count. The Categoria JSON key is
 * mixed-case, unlike the upper-case keys of the other report types, so clients must match it
 * exactly.
 */
using System;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioListagemNascimentosDto
    {
        [JsonPropertyName("DAT_REFERENCIA")]
        [Description("REFERÊNCIA")]
        public DateTime DAT_REFERENCIA { get; set; }
        [JsonPropertyName("Categoria")]
        [Description("CATEGORIA")]
        public string Categoria { get; set; }
        [JsonPropertyName("NU_QTD_NASCIMENTO")]
        [Description("Nº DE ANIMAIS")]
        public int NU_QTD_NASCIMENTO { get; set; }

    }
}
