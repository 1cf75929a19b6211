/*
 * Declares asynchronous create, update, delete and read calls for OvCorteTransferencia, with
 * creation and reads scoped to a property id.
 */
using SolvoRa.Application.Dtos.OvCorteTransferencia;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services;

public interface IOvCorteTransferenciaService
{
    Task DeleteOvCorteTransferencia(Guid id, Guid userId);
    /// <summary>
    /// Takes a collection of ids so that several records are handled in one call, attributed to
    /// userId.
    /// </summary>
    Task OvCorteTransferenciaDesfazerExclusao(Guid userId, ICollection<Guid> guids);
    Task<CreateOvCorteTransferenciaDto> CreateOvCorteTransferencia(Guid idPropriedade,
          CreateOvCorteTransferenciaDto dto);
    Task<List<OvCorteTransferenciaDto>> GetAllOvCorteTransferencia(Guid idPropriedade);
    /// <summary>
    /// apenasExcluidos is nullable, so implementations must decide what null means alongside true
    /// and false.
    /// </summary>
    Task<List<OvCorteTransferenciaDto>> GetOvCorteTransferenciaApenasExcluidos(Guid idPropriedade, bool? apenasExcluidos);
    Task<UpdateOvCorteTransferenciaDto> UpdateOvCorteTransferencia(Guid id, UpdateOvCorteTransferenciaDto dto);
}
