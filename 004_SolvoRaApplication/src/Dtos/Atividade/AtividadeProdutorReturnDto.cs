/*
 * Standalone returned shape whose Pascal-case properties map to upper-case keys. FlgTipoAtividade
 * is typed object, so System.Text.Json deserializes it as a JsonElement and serializes whatever
 * value is assigned, unlike the string used for that key elsewhere.
 */
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Atividade
{
    public class AtividadeProdutorReturnDto
    {
        [JsonPropertyName("RowId")]
        public Guid RowId { get; set; }

        [JsonPropertyName("NM_ATIVIDADE")]
        public string? NmAtividade { get; set; }

        [JsonPropertyName("FLG_INDICADOR_ISA")]
        public bool FlgIndicadorIsa { get; set; }

        [JsonPropertyName("FLG_SAFRA")]
        public bool FlgSafra { get; set; }

        [JsonPropertyName("FLG_TIPO_ATIVIDADE")]
        public object? FlgTipoAtividade { get; set; }

        [JsonPropertyName("FLG_AGROINDUSTRIA")]
        public bool? FlgAgroIndustria { get; set; }
    }
}
