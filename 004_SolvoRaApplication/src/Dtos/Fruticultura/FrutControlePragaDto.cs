/*
 * Input shape for a pest control action on a talhao: the pest, an optional product, the control
 * type from FrutTipoControleEnum, dosage, notes, hours and period.
 */
using SolvoRa.Domain.Enumerators;

namespace SolvoRa.Application.Dtos.Fruticultura
{
    public class FrutControlePragaDto : BaseDto
    {
        public int? COD_FRUT_CONTROLE_PRAGA { get; set; }
        public int COD_FRUT_PRAGA { get; set; }
        public int? COD_PRODUTO { get; set; }
        public int COD_TALHAO { get; set; }
        public FrutTipoControleEnum FRUT_TIPO_CONTROLE { get; set; }
        public decimal? NU_DOSAGEM { get; set; }
        public string DSC_OBSERVACAO { get; set; }
        public DateTime? DAT_INICIO { get; set; }
        public DateTime? DAT_TERMINO { get; set; }
        public decimal? NU_HORAS { get; set; }
    }
}
