/*
 * Returned polygon: Guid codes for area and property, each paired with its nested return object,
 * plus the shape strings; FipHisPoligonoReturnDto embeds this type under FIP_POLIGONO.
 */
using SolvoRa.Application.Dtos.Propriedade;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fip
{
    public class FipPoligonoReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_FIP_POLIGONO")]
        public int? CodFipPoligono { get; set; }

        [JsonPropertyName("COD_FIP_AREA")]
        public Guid? CodFipArea { get; set; }

        [JsonPropertyName("FIP_AREA")]
        public FipAreaReturnDto FipArea { get; set; }

        /// <summary>
        /// Guid here, while FipPoligonoDto holds this key as an int.
        /// </summary>
        [JsonPropertyName("COD_PROPRIEDADE")]
        public Guid CodPropriedade { get; set; }

        [JsonPropertyName("PROPRIEDADE")]
        public PropriedadeReturnDto Propriedade { get; set; }

        [JsonPropertyName("FEATURE_JSON")]
        public string? FeatureJson { get; set; }

        [JsonPropertyName("KML_FILE_DATA")]
        public string? KmlFileData { get; set; }
    }
}
