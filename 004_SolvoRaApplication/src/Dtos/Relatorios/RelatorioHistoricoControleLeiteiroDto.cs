/*
 * Row with an animal's DSC_IDENTIFICACAO, NM_ANIMAL and DEL. Every property is nullable, so any of
 * them may be absent, and each Description attribute holds its label text.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioHistoricoControleLeiteiroDto
    {
        [JsonPropertyName("DSC_IDENTIFICACAO")]
        [Description("Nº BRINCO")]
        public string? DSC_IDENTIFICACAO { get; set; }

        [JsonPropertyName("NM_ANIMAL")]
        [Description("NOME DO ANIMAL")]
        public string? NM_ANIMAL { get; set; }

        [JsonPropertyName("DEL")]
        [Description("DEL")]
        public int? DEL { get; set; }        
    }
}
