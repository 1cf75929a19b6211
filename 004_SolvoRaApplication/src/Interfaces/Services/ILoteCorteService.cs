/*
 * Declares async create, list, update and delete for LoteCorte records; create and list take a
 * property id, while update and delete take the record id.
 */
using SolvoRa.Application.Dtos.LoteCorte;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface ILoteCorteService
    {
        Task DeleteLoteCorte(Guid id, Guid userId);
        Task<CreateLoteCorteDto> CreateLoteCorte(Guid idPropriedade, CreateLoteCorteDto dto);
        Task<List<LoteCorteReturnDto>> GetAllLoteCorte(Guid idPropriedade);
        Task<UpdateLoteCorteDto> UpdateLoteCorte(Guid id, UpdateLoteCorteDto dto);
    }
}
