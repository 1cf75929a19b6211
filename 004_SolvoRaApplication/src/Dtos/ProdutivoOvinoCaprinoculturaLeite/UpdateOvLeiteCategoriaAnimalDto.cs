/*
 * Update request that inherits CreateOvLeiteCategoriaAnimalDto and adds no members.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
public class UpdateOvLeiteCategoriaAnimalDto : CreateOvLeiteCategoriaAnimalDto
{
}
