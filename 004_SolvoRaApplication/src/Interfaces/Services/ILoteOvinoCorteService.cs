/*
 * Declares async create, list, update and delete for LoteOvinoCorte records, with create and list
 * scoped to a property id.
 */
using SolvoRa.Application.Dtos.LoteOvinoCorte;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface ILoteOvinoCorteService
    {
        Task DeleteLoteOvinoCorte(Guid id, Guid userId);
        Task<CreateLoteOvinoCorteDto> CreateLoteOvinoCorte(Guid idPropriedade, CreateLoteOvinoCorteDto dto);
        Task<List<LoteOvinoCorteDto>> GetAllLoteOvinoCorte(Guid idPropriedade);
        /// <summary>
        /// Takes the same property id and returns the same list type as GetAllLoteOvinoCorte.
        /// </summary>
        Task<List<LoteOvinoCorteDto>> LoteOvinoCorte(Guid idPropriedade);
        Task<UpdateLoteOvinoCorteDto> UpdateLoteOvinoCorte(Guid id, UpdateLoteOvinoCorteDto dto);
    }
}
