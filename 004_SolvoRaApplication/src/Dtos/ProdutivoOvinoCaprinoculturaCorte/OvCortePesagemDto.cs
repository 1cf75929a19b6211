/*
 * Input shape for a lot weighing, with date, decimal current weight and an optional integer ECC.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCortePesagemDto : BaseDto
{
    public int? COD_CORTE_PESAGEM { get; set; }
    public int COD_CORTE_LOTE { get; set; }
    public DateTime DAT_PESAGEM { get; set; }
    public decimal NU_PESO_ATUAL { get; set; }
    public int? ECC { get; set; }
}
