/*
 * Declares asynchronous CRUD for PisciLote, with creation and listing scoped to a property id.
 */
using SolvoRa.Application.Dtos.PisciLote;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IPisciLoteService
    {
        Task DeletePisciLote(Guid id, Guid userId);
        Task<CreatePisciLoteDto> CreatePisciLote(Guid idPropriedade, CreatePisciLoteDto dto);
        Task<List<PisciLoteDto>> GetAllPisciLote(Guid idPropriedade);
        /// <summary>
        /// Takes a codLote rather than a property id, yet returns a list.
        /// </summary>
        Task<List<PisciLoteDto>> GetInfoLote(Guid codLote);
        Task<UpdatePisciLoteDto> UpdatePisciLote(Guid id, UpdatePisciLoteDto dto);
    }
}
