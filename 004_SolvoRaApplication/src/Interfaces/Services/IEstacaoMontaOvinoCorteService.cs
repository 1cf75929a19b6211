/*
 * Declares async create, list, update and delete operations for EstacaoMontaOvinoCorte records;
 * create and list take a property id, while update and delete take a record id.
 */
using SolvoRa.Application.Dtos.EstacaoMontaOvinoCorte;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IEstacaoMontaOvinoCorteService
    {
        Task DeleteEstacaoMontaOvinoCorte(Guid id, Guid userId);
        Task<CreateEstacaoMontaOvinoCorteDto> CreateEstacaoMontaOvinoCorte(Guid idPropriedade, CreateEstacaoMontaOvinoCorteDto dto);
        /// <summary>
        /// Listing returns the read DTO rather than the create or update shapes.
        /// </summary>
        Task<List<EstacaoMontaOvinoCorteDto>> GetAllEstacaoMontaOvinoCorte(Guid idPropriedade);
        Task<UpdateEstacaoMontaOvinoCorteDto> UpdateEstacaoMontaOvinoCorte(Guid id, UpdateEstacaoMontaOvinoCorteDto dto);
    }
}
