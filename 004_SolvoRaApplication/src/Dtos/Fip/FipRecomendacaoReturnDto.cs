/*
 * Returned recommendation: each related record (area, subgroup and status) appears as a Guid code
 * plus its nested return DTO, alongside the description and date.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fip
{
    public class FipRecomendacaoReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_RECOMENDACAO")]
        public int? CodFipRecomendacao { get; set; }

        /// <summary>
        /// Non-nullable Guid here, though FipRecomendacaoDto allows a null COD_AREA.
        /// </summary>
        [JsonPropertyName("COD_AREA")]
        public Guid CodFipArea { get; set; }

        [JsonPropertyName("FIP_AREA")]
        public FipAreaReturnDto FipArea { get; set; }

        [JsonPropertyName("DSC_RECOMENDACAO")]
        public string? DscRecomendacao { get; set; }

        [JsonPropertyName("DAT_RECOMENDACAO")]
        public DateTime DatRecomendacao { get; set; }

        [JsonPropertyName("COD_SUBGRUPO_RECOMENDACAO")]
        public Guid? CodFipSubGrupoRecomendacao { get; set; }

        [JsonPropertyName("FIP_SUBGRUPO_RECOMENDACAO")]
        public FipSubGrupoRecomendacaoReturnDto FipSubGrupoRecomendacao { get; set; }

        /// <summary>
        /// Nullable Guid under COD_STATUS, while FipStatusRecomendacaoReturnDto sends its own
        /// COD_STATUS as an int.
        /// </summary>
        [JsonPropertyName("COD_STATUS")]
        public Guid? CodFipStatusRecomendacao { get; set; }

        [JsonPropertyName("FIP_STATUS_RECOMENDACAO")]
        public FipStatusRecomendacaoReturnDto FipStatusRecomendacao { get; set; }
    }
}
