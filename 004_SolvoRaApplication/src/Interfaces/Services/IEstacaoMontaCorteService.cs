/*
 * Declares the async create, list, update and delete operations for EstacaoMontaCorte records,
 * with create and list scoped to a property id.
 */
using SolvoRa.Application.Dtos.EstacaoMontaCorte;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IEstacaoMontaCorteService
    {
        /// <summary>
        /// Returns no result, and callers also pass the acting user's id.
        /// </summary>
        Task DeleteEstacaoMontaCorte(Guid id, Guid userId);
        Task<CreateEstacaoMontaCorteDto> CreateEstacaoMontaCorte(Guid idPropriedade, CreateEstacaoMontaCorteDto dto);
        Task<List<EstacaoMontaCorteDto>> GetAllEstacaoMontaCorte(Guid idPropriedade);
        Task<UpdateEstacaoMontaCorteDto> UpdateEstacaoMontaCorte(Guid id, UpdateEstacaoMontaCorteDto dto);
    }
}
