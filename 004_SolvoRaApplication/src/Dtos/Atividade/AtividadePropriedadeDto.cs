/*
 * Standalone shape with the same keys as AtividadeProdutorReturnDto, but every flag is nullable
 * and FLG_TIPO_ATIVIDADE is a string. Absent values therefore come back as null instead of false
 * or a JsonElement.
 */
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Atividade
{
    public class AtividadePropriedadeDto
    {
        [JsonPropertyName("RowId")]
        public Guid RowId { get; set; }

        [JsonPropertyName("NM_ATIVIDADE")]
        public string? NmAtividade { get; set; }

        [JsonPropertyName("FLG_SAFRA")]
        public bool? FlgSafra { get; set; }

        [JsonPropertyName("FLG_TIPO_ATIVIDADE")]
        public string? FlgTipoAtividade { get; set; }

        [JsonPropertyName("FLG_INDICADOR_ISA")]
        public bool? FlgIndicadorIsa { get; set; }

        [JsonPropertyName("FLG_AGROINDUSTRIA")]
        public bool? FlgAgroindustria { get; set; }
    }
}
