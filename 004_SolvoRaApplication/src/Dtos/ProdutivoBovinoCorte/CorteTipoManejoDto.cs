/*
 * Carries a management type: an optional key, a name and an optional COD_TIPO_PAI key.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteTipoManejoDto : BaseDto
{
    public int? COD_CORTE_TIPO_MANEJO { get; set; }
    
    public int? COD_TIPO_PAI { get; set; }
    public string NM_TP_MANEJO { get; set; }
}
