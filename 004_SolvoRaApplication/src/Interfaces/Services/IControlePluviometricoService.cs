/*
 * Declares delete, create, list and update operations for a property's ControlePluviometrico
 * records, plus a list filtered by a reference date.
 */
using SolvoRa.Application.Dtos.ControlePluviometrico;

namespace SolvoRa.Application.Interfaces.Services;

public interface IControlePluviometricoService
{
    Task DeleteControlePluviometrico(Guid id, Guid userId);
    Task<CreateControlePluviometricoDto> CreateControlePluviometrico(Guid idPropriedade, CreateControlePluviometricoDto dto);
    Task<List<ControlePluviometricoDto>> GetAllControlePluviometrico(Guid idPropriedade);
    /// <summary>
    /// The reference arrives as a DateTime, so any time-of-day part is passed through to the
    /// implementation unchanged.
    /// </summary>
    Task<List<ControlePluviometricoDto>> GetControlePluviometricoPorReferencia(Guid idPropriedade, DateTime datReferencia);
    Task<UpdateControlePluviometricoDto> UpdateControlePluviometrico(Guid id, UpdateControlePluviometricoDto dto);
}
