/*
 * Carries a dated transfer of animals from an origin lot to a destination lot. It records each
 * lot's category and the quantity moved.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteTransferenciaDto : BaseDto
{
    public int? COD_CORTE_TRANSFERENCIA { get; set; }

    public int COD_LOTE_ORIGEM { get; set; }
    public int COD_LOTE_DESTINO { get; set; }
    public int COD_CAT_LOTE_ORIGEM { get; set; }
    public int COD_CAT_LOTE_DESTINO { get; set; }
    public int NU_QTD_TRANSFERIDA { get; set; }
    public DateTime DAT_TRANSFERENCIA { get; set; }
}
