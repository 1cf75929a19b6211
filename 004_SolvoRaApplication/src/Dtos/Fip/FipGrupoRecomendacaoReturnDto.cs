/*
 * Returned recommendation group under the COD_GRUPO_RECOMENDACAO and NM_GRUPO keys, exposed
 * through PascalCase properties.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fip
{
    public class FipGrupoRecomendacaoReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_GRUPO_RECOMENDACAO")]
        public int? CodFipGrupoRecomendacao { get; set; }

        [JsonPropertyName("NM_GRUPO")]
        public string? NmGrupo { get; set; }
    }
}
