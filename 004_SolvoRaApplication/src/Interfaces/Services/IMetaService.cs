/*
 * Declares async operations for Meta records and their history: creation from a MetaRequest
 * returning a Guid, update, lookups by id, full listings and listings by planning and property
 * ids.
 */
using SolvoRa.Application.Dtos.Meta;
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Requests.Meta;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IMetaService
    {
        Task<Guid> Create(MetaRequest request);
        Task<UpdateMetaDto> UpdateMeta(Guid id, UpdateMetaDto dto);
        Task<List<MetaHisReturnDto>> GetAllMetaHis();
        Task<List<MetaHisReturnDto>> GetMetaHisPlanejamento(Guid id, Guid idPropriedade);
        Task<List<MetaReturnDto>> GetAllMeta();
        Task<MetaHisReturnDto> GetByIdMetaHis(Guid id);
        Task<MetaReturnDto> GetByIdMeta(Guid id);
        Task<List<MetaReturnDto>> GetMetaPlanejamento(Guid id, Guid idPropriedade);
        /// <summary>
        /// Delete reports its outcome as a bool and takes the user id.
        /// </summary>
        Task<bool> Delete(Guid id, Guid userId);
    }
}
