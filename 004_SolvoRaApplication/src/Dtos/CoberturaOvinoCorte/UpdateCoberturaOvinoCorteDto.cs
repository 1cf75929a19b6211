/*
 * Inherits the create request unchanged, so updates accept exactly the same fields.
 */
namespace SolvoRa.Application.Dtos.CoberturaOvinoCorte;

public class UpdateCoberturaOvinoCorteDto:CreateCoberturaOvinoCorteDto
{
}
