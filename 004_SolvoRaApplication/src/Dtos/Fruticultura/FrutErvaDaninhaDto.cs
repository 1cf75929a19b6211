/*
 * Input shape for a weed control entry on a talhao: the weed description, optional product and
 * dosage, control type, hour type, the NU_QTD_MDOF and NU_QTD_MDOC amounts, and period.
 */
using SolvoRa.Domain.Enumerators;

namespace SolvoRa.Application.Dtos.Fruticultura
{
    public class FrutErvaDaninhaDto : BaseDto
    {
        public int? COD_FRUT_ERVA_DANINHA { get; set; }
        public int COD_TALHAO { get; set; }
        public int? COD_PRODUTO { get; set; }
        public string DSC_INVASORA { get; set; }
        public DateTime? DAT_INICIO { get; set; }
        public DateTime? DAT_TERMINO { get; set; }
        public FrutTipoControleEnum FRUT_TIPO_CONTROLE { get; set; }
        public decimal? NU_DOSAGEM { get; set; }
        public string? TIPO_HORA { get; set; }
        public decimal? NU_QTD_MDOF { get; set; }
        public decimal? NU_QTD_MDOC { get; set; }
    }
}
