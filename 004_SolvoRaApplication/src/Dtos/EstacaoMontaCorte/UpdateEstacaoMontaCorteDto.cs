/*
 * Update payload identical to the create payload, with no added members.
 */
namespace SolvoRa.Application.Dtos.EstacaoMontaCorte
{
    public class UpdateEstacaoMontaCorteDto : CreateEstacaoMontaCorteDto
    {
    }
}
