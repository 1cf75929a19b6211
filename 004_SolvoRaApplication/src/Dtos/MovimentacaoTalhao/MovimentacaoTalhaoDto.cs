/*
 * Returned plot movement with only the fields of BaseReturnDto.
 */
namespace SolvoRa.Application.Dtos.MovimentacaoTalhao;


public class MovimentacaoTalhaoDto : BaseReturnDto
{
}
