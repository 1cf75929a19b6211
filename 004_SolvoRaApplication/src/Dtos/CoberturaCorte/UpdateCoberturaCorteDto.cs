/*
 * Update request identical in keys and types to the creation request it inherits.
 */
namespace SolvoRa.Application.Dtos.CoberturaCorte
{
    public class UpdateCoberturaCorteDto : CreateCoberturaCorteDto
    {
       
    }
}
