/*
 * Input shape for a harvest production entry on a talhao: period, harvested area, hour type, the
 * NU_QTD_MDOF and NU_QTD_MDOC amounts, and harvested quantity.
 */
namespace SolvoRa.Application.Dtos.Fruticultura
{
    public class FrutColheitaProducaoDto : BaseDto
    {
        public int? COD_FRUT_COLHEITA_PRODUCAO { get; set; }
        public int COD_TALHAO { get; set; }
        public DateTime? DAT_INICIO { get; set; }
        public DateTime? DAT_TERMINO { get; set; }
        public decimal? NU_AREA_COLHIDA { get; set; }
        public string? TIPO_HORA { get; set; }
        public decimal? NU_QTD_MDOF { get; set; }
        public decimal? NU_QTD_MDOC { get; set; }
        public decimal? NU_QTD_COLHIDA { get; set; }
    }
}
