/*
 * Returned polygon history row: each reference is a Guid code beside the nested object it points
 * to (polygon, area and property), plus the stored shape strings.
 */
using SolvoRa.Application.Dtos.Propriedade;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Fip
{
    public class FipHisPoligonoReturnDto : BaseReturnDto
    {
        /// <summary>
        /// An int code, while the related codes in this DTO are Guids.
        /// </summary>
        [JsonPropertyName("COD_FIP_HIS_POLIGONO")]
        public int? CodFipHisPoligono { get; set; }

        [JsonPropertyName("COD_FIP_POLIGONO")]
        public Guid CodFipPoligono { get; set; }

        [JsonPropertyName("FIP_POLIGONO")]
        public FipPoligonoReturnDto FipPoligono { get; set; }

        /// <summary>
        /// The area is optional as a code, unlike the polygon and property codes.
        /// </summary>
        [JsonPropertyName("COD_FIP_AREA")]
        public Guid? CodFipArea { get; set; }

        [JsonPropertyName("FIP_AREA")]
        public FipAreaReturnDto FipArea { get; set; }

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
