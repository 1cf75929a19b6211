/*
 * Declares asynchronous CRUD for OvLeiteEspecie. Create takes a property id while
 * GetAllOvLeiteEspecie takes none, and delete records the acting user id.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteEspecieService
    {
        Task DeleteOvLeiteEspecie(Guid id, Guid userId);
        Task<CreateOvLeiteEspecieDto> CreateOvLeiteEspecie(Guid idPropriedade, CreateOvLeiteEspecieDto dto);
        Task<List<OvLeiteEspecieDto>> GetAllOvLeiteEspecie();
        Task<UpdateOvLeiteEspecieDto> UpdateOvLeiteEspecie(Guid id, UpdateOvLeiteEspecieDto dto);
    }
}
