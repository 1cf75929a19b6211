using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Carries only what RequestBase defines; it adds no fields of its own.
/// </summary>
public class UpdateOvLeiteMotivoMovimentacaoDto : RequestBase
{
}
