/*
 * Declares asynchronous CRUD for OvLeiteAnaliseLeite, where creation uses a distinct post DTO and
 * reads come as two property-scoped queries.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteAnaliseLeiteService
    {
       Task DeleteOvLeiteAnaliseLeite(Guid id, Guid userId);
       Task<UpdateOvLeiteAnaliseLeiteDto> UpdateOvLeiteAnaliseLeite(Guid id, UpdateOvLeiteAnaliseLeiteDto dto);
       /// <summary>
       /// GetIndividual and GetTanque share a signature and return type, so callers choose the view
       /// by method rather than by a parameter.
       /// </summary>
       Task<List<OvLeiteAnaliseLeiteDto>> GetIndividual(Guid idPropriedade);
       Task<List<OvLeiteAnaliseLeiteDto>> GetTanque(Guid idPropriedade);
        Task<CreateOvLeiteAnaliseLeitePostDto> CreateOvLeiteAnaliseLeite(Guid idPropriedade, CreateOvLeiteAnaliseLeitePostDto dto);
    }
}
