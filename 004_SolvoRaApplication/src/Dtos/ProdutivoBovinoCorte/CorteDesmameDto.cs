/*
 * Carries a weaning record for a lot: the date, the number weaned and their average weight.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteDesmameDto : BaseDto
{
    public int? COD_CORTE_DESMAME { get; set; }

    public int COD_CORTE_LOTE { get; set; }
    public DateTime DAT_REFERENCIA { get; set; }
    public int NU_QTD_DESMAME { get; set; }
    public decimal NU_PESO_MEDIO { get; set; }
}
