/*
 * Carries one management event on a lot: its type, its date, how many animals were handled and an
 * optional note.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteManejoDto : BaseDto
{
    public int? COD_CORTE_MANEJO { get; set; }

    public int COD_CORTE_TIPO_MANEJO { get; set; }
    public int COD_CORTE_LOTE { get; set; }
    public DateTime DAT_MANEJO { get; set; }
    public int NU_QTD_REALIZADA { get; set; }
    public string? OBSERVACAO { get; set; }
}
