/*
 * Declares asynchronous CRUD for PisciSistemaProd. Creation takes a property id, but the listing
 * is parameterless and the single lookup uses only the record id.
 */
using SolvoRa.Application.Dtos.PisciSistemaProd;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IPisciSistemaProdService
    {
        Task DeletePisciSistemaProd(Guid id, Guid userId);
        Task<CreatePisciSistemaProdDto> CreatePisciSistemaProd(Guid idPropriedade, CreatePisciSistemaProdDto dto);
        Task<List<PisciSistemaProdDto>> GetAllPisciSistemaProd();
        Task<PisciSistemaProdDto> GetById(Guid id);
        Task<UpdatePisciSistemaProdDto> UpdatePisciSistemaProd(Guid id, UpdatePisciSistemaProdDto dto);

    }
}
