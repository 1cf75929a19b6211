/*
 * Carries a movement type with a name and an optional single-character TIPO code.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteTipoMovimentoDto: BaseDto
{
    public int? COD_TIPO_MOVIMENTO { get; set; }
    public char? TIPO { get; set; }
    public string NM_TIPO_MOVIMENTO { get; set; }
}
