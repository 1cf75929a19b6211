/*
 * Standalone returned shape with the same keys as AtividadePropriedadeDto. Here the flag
 * properties keep their upper-case names while RowId and NmAtividade use Pascal case, and every
 * value besides RowId is nullable.
 */
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Atividade
{
    public class AtividadeVisitaReturnDto
    {
        [JsonPropertyName("RowId")]
        public Guid RowId { get; set; }

        [JsonPropertyName("NM_ATIVIDADE")]
        public string? NmAtividade { get; set; }

        [JsonPropertyName("FLG_AGROINDUSTRIA")]
        public bool? FLG_AGROINDUSTRIA { get; set; }

        [JsonPropertyName("FLG_INDICADOR_ISA")]
        public bool? FLG_INDICADOR_ISA { get; set; }

        [JsonPropertyName("FLG_SAFRA")]
        public bool? FLG_SAFRA { get; set; }

        [JsonPropertyName("FLG_TIPO_ATIVIDADE")]
        public string? FLG_TIPO_ATIVIDADE { get; set; }
    }
}
