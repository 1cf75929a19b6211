/*
 * Declares asynchronous CRUD for PisciDespesca, with creation and both listings scoped to a
 * property id.
 */
using SolvoRa.Application.Dtos.PisciDespesca;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services;

public interface IPisciDespescaService
{
    Task DeletePisciDespesca(Guid id, Guid userId);
    Task<CreatePisciDespescaDto> CreatePisciDespesca(Guid idPropriedade, CreatePisciDespescaDto dto);
    Task<List<PisciDespescaDto>> GetAllPisciDespesca(Guid idPropriedade);
    /// <summary>
    /// Returns the same PisciDespescaDto list type as the full listing.
    /// </summary>
    Task<List<PisciDespescaDto>> GetDespescasLotesFinalizado(Guid idPropriedade);
    Task<UpdatePisciDespescaDto> UpdatePisciDespesca(Guid id, UpdatePisciDespescaDto dto);

}
