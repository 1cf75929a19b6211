/*
 * Declares asynchronous CRUD for OvLeiteRaca. Creation takes a property id while GetAllOvLeiteRaca
 * is parameterless, and deletion records a user id.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteRacaService
    {
        Task DeleteOvLeiteRaca(Guid id, Guid userId);
        Task<CreateOvLeiteRacaDto> CreateOvLeiteRaca(Guid idPropriedade, CreateOvLeiteRacaDto dto);
        Task<List<OvLeiteRacaDto>> GetAllOvLeiteRaca();
        Task<UpdateOvLeiteRacaDto> UpdateOvLeiteRaca(Guid id, UpdateOvLeiteRacaDto dto);
    }
}
