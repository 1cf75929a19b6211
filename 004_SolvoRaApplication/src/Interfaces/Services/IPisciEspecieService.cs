/*
 * Declares asynchronous CRUD for PisciEspecie with property-scoped creation and listing. Update
 * returns the DTO type it accepts, and delete records a user id.
 */
using SolvoRa.Application.Dtos.PisciEspecie;
using SolvoRa.Application.Dtos.Pisicultura;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IPisciEspecieService
    {
        Task DeletePisciEspecie(Guid id, Guid userId);
        Task<CreatePisciEspecieDto> CreatePisciEspecie(Guid idPropriedade, CreatePisciEspecieDto dto);
        Task<List<PisciEspecieDto>> GetAllPisciEspecie(Guid idPropriedade);
        Task<UpdatePisciEspecieDto> UpdatePisciEspecie(Guid id, UpdatePisciEspecieDto dto);


    }
}
