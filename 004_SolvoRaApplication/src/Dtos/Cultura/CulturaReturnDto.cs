/*
 * Returned culture record exposing CulturaDto's four keys through PascalCase properties renamed by
 * JsonPropertyName; it derives from BaseDto, not BaseReturnDto.
 */
using SolvoRa.Domain.Enumerators;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Cultura
{
    public class CulturaReturnDto : BaseDto
    {
        [JsonPropertyName("COD_CULTURA")]
        public int? CodCultura { get; set; }

        [JsonPropertyName("NM_CULTURA")]
        public string? NmCultura { get; set; }

        [JsonPropertyName("NM_VARIEDADE")]
        public string? NmVariedade { get; set; }

        [JsonPropertyName("FLG_TIPO_CULTURA")]
        public string? FlgTipoCultura { get; set; }
    }
}
