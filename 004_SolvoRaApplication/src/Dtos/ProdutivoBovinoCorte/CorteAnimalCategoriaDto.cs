/*
 * Carries a beef-cattle animal category: an optional key, a category name and an optional sex
 * flag.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteAnimalCategoriaDto: BaseDto
{
    public int? COD_CORTE_ANIMAL_CATEGORIA { get; set; }
    public string NM_CATEGORIA { get; set; }
    public string? FLG_SEXO { get; set; }
}
