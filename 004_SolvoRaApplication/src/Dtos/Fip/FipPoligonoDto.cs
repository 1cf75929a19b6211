/*
 * Polygon with an optional area, an int property code and its shape as FEATURE_JSON and
 * KML_FILE_DATA text.
 */
namespace SolvoRa.Application.Dtos.Fip
{
    public class FipPoligonoDto : BaseDto
    {
        public int? COD_FIP_POLIGONO { get; set; }
        public int? COD_FIP_AREA { get; set; }
        public int COD_PROPRIEDADE { get; set; }
        public string? FEATURE_JSON { get; set; }
        public string? KML_FILE_DATA { get; set; }
    }
}
