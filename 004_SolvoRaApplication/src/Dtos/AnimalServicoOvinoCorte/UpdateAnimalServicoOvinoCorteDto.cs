/*
 * Update request with exactly the keys and types of the creation request it inherits.
 */
namespace SolvoRa.Application.Dtos.AnimalServicoOvinoCorte
{
    public class UpdateAnimalServicoOvinoCorteDto : CreateAnimalServicoOvinoCorteDto
    {
       
    }
}
