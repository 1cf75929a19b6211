/*
 * History row for a polygon with int keys, holding the shape as FEATURE_JSON and KML_FILE_DATA
 * strings.
 */
namespace SolvoRa.Application.Dtos.Fip
{
    public class FipHisPoligonoDto : BaseDto
    {
        public int? COD_FIP_HIS_POLIGONO { get; set; }
        public int COD_FIP_POLIGONO { get; set; }
        public int? COD_FIP_AREA { get; set; }
        public int COD_PROPRIEDADE { get; set; }
        public string? FEATURE_JSON { get; set; }
        public string? KML_FILE_DATA { get; set; }
    }
}
