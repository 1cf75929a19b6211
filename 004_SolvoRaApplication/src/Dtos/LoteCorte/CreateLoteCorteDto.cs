using SolvoRa.Application.Requests;
using SolvoRa.Domain.Entities;

namespace SolvoRa.Application.Dtos.LoteCorte;

/// <summary>
/// Carries only the fields inherited from RequestBase.
/// </summary>
public class CreateLoteCorteDto : RequestBase
{
}
