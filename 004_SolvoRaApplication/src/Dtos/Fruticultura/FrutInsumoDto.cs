/*
 * Input shape for an insumo record, with attributes pinning the JSON keys to the property names
 * even under a naming policy.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fruticultura
{
    public class FrutInsumoDto : BaseDto
    {
        [JsonPropertyName("COD_FRUT_INSUMO")]
        public int? COD_FRUT_INSUMO { get; set; }
        [JsonPropertyName("DSC_INSUMO")]
        public string? DSC_INSUMO { get; set; }
    }
}
