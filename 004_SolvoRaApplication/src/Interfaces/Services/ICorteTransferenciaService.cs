/*
 * Declares delete, create, list and update operations for a property's CorteTransferencia records,
 * plus a list filtered by exclusion state and a call that undoes exclusions.
 */
using SolvoRa.Application.Dtos.CorteTransferencia;

namespace SolvoRa.Application.Interfaces.Services;

public interface ICorteTransferenciaService
{
    Task DeleteCorteTransferencia(Guid id, Guid userId);
    Task<CreateCorteTransferenciaDto> CreateCorteTransferencia(Guid idPropriedade, CreateCorteTransferenciaDto dto);
    Task<List<CorteTransferenciaDto>> GetAllCorteTransferencia(Guid idPropriedade);
    /// <summary>
    /// apenasExcluidos is a nullable bool, so callers can pass true, false or null.
    /// </summary>
    Task<List<CorteTransferenciaDto>> GetCorteTransferenciaApenasExcluidos(Guid idPropriedade, bool? apenasExcluidos);
    Task<UpdateCorteTransferenciaDto> UpdateCorteTransferencia(Guid id, UpdateCorteTransferenciaDto dto);
    /// <summary>
    /// An array of Guids lets several records be handled in one call, together with the acting
    /// user's Guid.
    /// </summary>
    Task DesfazerExclusao(Guid[] ids, Guid userId);
}
