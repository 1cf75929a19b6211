/*
 * Carries a coverage type as an optional key and a name.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteTipoCoberturaDto: BaseDto
{
    public int? COD_TIPO_COBERTURA { get; set; }
    public string NM_TIPO_COBERTURA { get; set; }
}
