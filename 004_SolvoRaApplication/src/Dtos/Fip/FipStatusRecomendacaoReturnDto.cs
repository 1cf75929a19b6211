/*
 * Returned recommendation status; its COD_STATUS is an int, unlike the Guid used under that key in
 * FipRecomendacaoReturnDto.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fip
{
    public class FipStatusRecomendacaoReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_STATUS")]
        public int? CodFipStatusRecomendacao { get; set; }

        [JsonPropertyName("DSC_STATUS")]
        public string? DscStatus { get; set; }
    }
}
