/*
 * Returned activity type with its classification as a Guid code plus a nested
 * FipClassificacaoReturnDto; the code is required here but nullable in FipTipoAtividadeDto.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fip
{
    public class FipTipoAtividadeReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_TIPO_ATIVIDADE")]
        public int? CodFipTipoAtividade { get; set; }

        [JsonPropertyName("COD_CLASSIFICACAO")]
        public Guid CodFipClassificacao { get; set; }

        [JsonPropertyName("FIP_CLASSIFICACAO")]
        public FipClassificacaoReturnDto FipClassificacao { get; set; }

        [JsonPropertyName("NM_TIPO_ATIVIDADE")]
        public string? NmTipoAtividade { get; set; }
    }
}
