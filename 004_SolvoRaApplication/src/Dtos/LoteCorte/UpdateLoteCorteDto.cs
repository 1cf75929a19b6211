using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.LoteCorte;

/// <summary>
/// Adds no members; all update data comes from RequestBase.
/// </summary>
public class UpdateLoteCorteDto : RequestBase
{
}
