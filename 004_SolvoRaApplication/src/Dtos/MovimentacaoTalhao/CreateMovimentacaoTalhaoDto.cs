using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.MovimentacaoTalhao;

/// <summary>
/// Carries only the fields inherited from RequestBase.
/// </summary>
public class CreateMovimentacaoTalhaoDto : RequestBase
{
}
