/*
 * Input shape for a handling event on a lot, giving its type, date, quantity done and a free-text
 * note.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCorteManejoDto : BaseDto
{
    public int COD_CORTE_TIPO_MANEJO { get; set; }
    public int COD_CORTE_LOTE { get; set; }
    public int? COD_CORTE_MANEJO { get; set; }
    public DateTime DAT_MANEJO { get; set; }
    public int NU_QTD_REALIZADA { get; set; }
    public string OBSERVACAO { get; set; }
}
