/*
 * Report row giving an animal count per category at a reference date. NM_CATEGORIA is initialized
 * with null!, so it stays null until set, even though it is declared non-nullable.
 */
using System;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioListagemAquisicoesDto
    {
        [JsonPropertyName("DAT_REFERENCIA")]
        [Description("Referência")]
        public DateTime DAT_REFERENCIA { get; set; }
        [JsonPropertyName("NM_CATEGORIA")]
        [Description("Categoria")]
        public string NM_CATEGORIA { get; set; } = null!;
        [JsonPropertyName("QTD_ANIMAIS")]
        [Description("N° de Animais")]
        public int QTD_ANIMAIS { get; set; }

    }
}
