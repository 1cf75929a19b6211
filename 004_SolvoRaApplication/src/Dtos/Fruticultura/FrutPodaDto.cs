/*
 * Input shape for a pruning entry: optional talhao and pruning type keys, period, hour type, and
 * the NU_QTD_MDOF and NU_QTD_MDOC amounts.
 */
namespace SolvoRa.Application.Dtos.Fruticultura
{
    public class FrutPodaDto : BaseDto
    {
        public int? COD_FRUT_PODA { get; set; }
        public int? COD_TALHAO { get; set; }
        public int? COD_FRUT_TIPO_PODA { get; set; }
        public DateTime? DAT_INICIO { get; set; }
        public DateTime? DAT_TERMINO { get; set; }
        public string? TIPO_HORA { get; set; }
        public decimal? NU_QTD_MDOF { get; set; }
        public decimal? NU_QTD_MDOC { get; set; }
    }
}
