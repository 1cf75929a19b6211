/*
 * Declares async reads and writes for Ir records, their columns and column observations: lookups
 * by id, full listings, and create, update and delete for columns.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Ir;
using SolvoRa.Application.Requests.Ir;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IIRsService
    {
        Task<IrReturnDto> GetByIdIr(Guid id);
        Task<List<IrReturnDto>> GetAllIr();
        Task<IrColunaReturnDto> GetByIdIrColuna(Guid id);
        Task<List<IrColunaReturnDto>> GetAllIrColuna();
        Task<List<IrObservacaoReturnDto>> GetByCodIrColunaIrObservacao(Guid id);
        Task<List<IrObservacaoReturnDto>> GetAllIrObservacao();
        /// <summary>
        /// Overload of GetAllIrColuna filtered by property and item ids, returning a different item
        /// DTO.
        /// </summary>
        Task<List<IrColunaItemReturnDto>> GetAllIrColuna(Guid codPropriedade, Guid codItem);
        /// <summary>
        /// Returns a Guid rather than the DTO.
        /// </summary>
        Task<Guid> CreateIrColunaObservacao(IrObservacaoCreateDto dto);
        Task<IrColunaRequest> CreateIrColuna(IrColunaRequest request, Guid idPropriedade);
        Task DeleteIrColuna(Guid id, Guid userId);
        Task<IrColunaRequest> UpdateIrColuna(Guid id, IrColunaRequest dto);
    }
}
