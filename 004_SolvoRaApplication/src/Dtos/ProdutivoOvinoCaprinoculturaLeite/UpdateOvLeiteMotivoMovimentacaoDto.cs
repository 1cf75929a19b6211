using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Carries the fields of its create DTO.
/// </summary>
public class UpdateOvLeiteMotivoMovimentacaoDto : CreateOvLeiteMotivoMovimentacaoDto
{
}
