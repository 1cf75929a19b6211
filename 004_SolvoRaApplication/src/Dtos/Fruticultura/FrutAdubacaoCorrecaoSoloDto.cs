/*
 * Plain carrier for a soil-correction fertilization entry: its talhao and fertilization operation
 * keys, quantity, hours, formulation, and start and end dates.
 */
namespace SolvoRa.Application.Dtos.Fruticultura
{
    public class FrutAdubacaoCorrecaoSoloDto : BaseDto
    {
        public int? COD_FRUT_ADUBACAO_CORRECAO_SOLO { get; set; }
        public int COD_TALHAO { get; set; }
        public int COD_FRUT_OPERACAO_ADUBACAO { get; set; }
        public decimal? NU_QUANTIDADE { get; set; }
        public decimal? NU_HORAS { get; set; }
        public string DSC_FORMULACAO { get; set; }
        public DateTime? DAT_INICIO { get; set; }
        public DateTime? DAT_TERMINO { get; set; }
    }
}
