/*
 * Update request that inherits OvLeiteAnimalDto and adds no members.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
public class UpdateOvLeiteAnimalDto : OvLeiteAnimalDto
{
}
