/*
 * Input shape for an animal category, with a nullable key, a name and a sex flag held as a string.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCorteAnimalCategoriaDto : BaseDto
{
    public int? COD_CORTE_ANIMAL_CATEGORIA { get; set; }
    public string NM_CATEGORIA { get; set; }
    public string FLG_SEXO { get; set; }
}
