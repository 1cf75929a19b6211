/*
 * Returned subgroup carrying its parent group both as a Guid code under COD_GRUPO and as a nested
 * FipGrupoRecomendacaoReturnDto.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fip
{
    public class FipSubGrupoRecomendacaoReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_SUBGRUPO_RECOMENDACAO")]
        public int? CodFipSubGrupoRecomendacao { get; set; }

        [JsonPropertyName("NM_SUBGRUPO")]
        public string? NmSubGrupo { get; set; }

        /// <summary>
        /// The property name differs from the JSON key, COD_GRUPO.
        /// </summary>
        [JsonPropertyName("COD_GRUPO")]
        public Guid CodFipGrupoRecomendacao { get; set; }
        
        [JsonPropertyName("FIP_GRUPO_RECOMENDACAO")]
        public FipGrupoRecomendacaoReturnDto FipGrupoRecomendacao { get; set; }
    }
}
