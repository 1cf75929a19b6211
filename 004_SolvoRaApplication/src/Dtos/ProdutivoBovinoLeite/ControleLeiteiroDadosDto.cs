/*
 * Slim milking record embedded in AnimalReturnDto.CONTROLE_LEITEIRO, where the three nullable
 * milkings of the newest non-deleted entry are summed into VlrUltControleLeiteiro.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite
{
    public class ControleLeiteiroDadosDto : BaseDto
    {
        [JsonPropertyName("DAT_ORDENHA")] 
        public DateTime DatOrdenha { get; set; }

        [JsonPropertyName("ORDENHA_1")]
        public decimal? Ordenha1 { get; set; }

        [JsonPropertyName("ORDENHA_2")]
        public decimal? Ordenha2 { get; set; }

        [JsonPropertyName("ORDENHA_3")]
        public decimal? Ordenha3 { get; set; }
    }
}
