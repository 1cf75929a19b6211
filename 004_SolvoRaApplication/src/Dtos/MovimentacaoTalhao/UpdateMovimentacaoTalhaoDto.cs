/*
 * Update request identical to CreateMovimentacaoTalhaoDto, adding no fields.
 */
namespace SolvoRa.Application.Dtos.MovimentacaoTalhao;

public class UpdateMovimentacaoTalhaoDto : CreateMovimentacaoTalhaoDto
{
}
