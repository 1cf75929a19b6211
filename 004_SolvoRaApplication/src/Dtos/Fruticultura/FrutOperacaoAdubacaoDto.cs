/*
 * Input shape for a fertilization operation: optional key and name.
 */
namespace SolvoRa.Application.Dtos.Fruticultura
{
    public class FrutOperacaoAdubacaoDto : BaseDto
    {
        public int? COD_FRUT_OPERACAO_ADUBACAO { get; set; }
        public string NM_OPERACAO_ADUBACAO { get; set; }
    }
}
