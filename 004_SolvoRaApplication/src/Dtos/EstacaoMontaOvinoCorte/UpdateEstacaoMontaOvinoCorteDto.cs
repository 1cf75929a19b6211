/*
 * Update payload with no members beyond the sheep create payload.
 */
namespace SolvoRa.Application.Dtos.EstacaoMontaOvinoCorte
{
    public class UpdateEstacaoMontaOvinoCorteDto : CreateEstacaoMontaOvinoCorteDto
    {
    }
}
