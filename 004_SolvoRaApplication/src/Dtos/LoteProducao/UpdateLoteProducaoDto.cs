/*
 * Update payload identical to CreateLoteProducaoDto, adding no fields.
 */
namespace SolvoRa.Application.Dtos.LoteProducao;

public class UpdateLoteProducaoDto : CreateLoteProducaoDto
{
}
