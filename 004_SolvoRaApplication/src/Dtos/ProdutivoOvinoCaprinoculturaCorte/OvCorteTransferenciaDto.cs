/*
 * Input shape for moving NU_QTD_TRANSFERIDA animals between lots, giving origin and destination
 * lots, the category of each, and the transfer date.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCorteTransferenciaDto : BaseDto
{
    public int? COD_CORTE_TRANSFERENCIA { get; set; }
    public int COD_LOTE_ORIGEM { get; set; }
    public int COD_LOTE_DESTINO { get; set; }
    public int COD_CAT_LOTE_ORIGEM { get; set; }
    public int COD_CAT_LOTE_DESTINO { get; set; }
    public int NU_QTD_TRANSFERIDA { get; set; }
    public DateTime DAT_TRANSFERENCIA { get; set; }
}
