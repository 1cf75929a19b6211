/*
 * Input shape for a movement type, whose code is a single char TIPO that defaults to '\0' when
 * absent.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCorteTipoMovimentoDto : BaseDto
{
    public int? COD_TIPO_MOVIMENTO { get; set; }
    public char TIPO { get; set; }
    public string NM_TIPO_MOVIMENTO { get; set; }
}
