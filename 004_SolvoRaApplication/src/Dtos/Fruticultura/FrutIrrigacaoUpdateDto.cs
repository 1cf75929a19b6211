/*
 * Irrigation output variant that hides the inherited bool fertigation flag with a nullable int
 * under the same JSON key.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura
{
    public class FrutIrrigacaoUpdateDto : FrutIrrigacaoReturnDto
    {
        [JsonPropertyName("FLG_FERTIRRIGACAO")]
        public int? FlgFertirrigacao { get; set; }
    }
}
