/*
 * Carries a production phase as an optional key and a name.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteFaseDto : BaseDto
{
    public int? COD_CORTE_FASE { get; set; }

    public string NM_FASE { get; set; }
}
