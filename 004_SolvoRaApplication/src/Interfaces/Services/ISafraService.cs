/*
 * Declares async Safra operations keyed by Guid: lookups by property, activity and id, plus update
 * and delete of one record's ResultadosAnoSafra.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Domain.Entities;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface ISafraService
    {
        Task<List<SafraListReturnDto>> GetAllSafra(Guid idPropriedade);
        Task<List<SafraReturnDto>> GetSafraPorAtividadeArea(Guid codAtividade, Guid codPropriedade);
        Task<List<SafraPorAtividadeReferenciaDto>> GetSafraPorAtividadeReferencia(Guid codAtividade, Guid codVisita, Guid idPropriedadeProdutor);
        Task<SafraReturnDto> GetByIdSafra(Guid id);
        
        /// <summary>
        /// The id is passed apart from the DTO, and the result has the same DTO type as the input.
        /// </summary>
        Task<UpdateResultadosAnoSafraDto> UpdateResultadosAnoSafra(Guid id, UpdateResultadosAnoSafraDto dto);
        Task DeleteResultadosAnoSafra(Guid id, Guid userId);
    }
}
