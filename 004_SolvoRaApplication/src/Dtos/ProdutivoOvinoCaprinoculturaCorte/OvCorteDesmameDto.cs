/*
 * Input shape for a weaning entry: lot key, reference date, number weaned and a decimal mean
 * weight.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCorteDesmameDto : BaseDto
{
    public int? COD_CORTE_DESMAME { get; set; }
    public int COD_CORTE_LOTE { get; set; }
    public DateTime DAT_REFERENCIA { get; set; }
    public int NU_QTD_DESMAME { get; set; }
    public decimal NU_PESO_MEDIO { get; set; }
}
