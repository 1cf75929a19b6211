/*
 * Declares asynchronous CRUD for OvLeiteLoteProducao, with creation and listing scoped to a
 * property id.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteLoteProducaoService 
    {
        Task DeleteOvLeiteLoteProducao(Guid id, Guid userId);
        Task<CreateOvLeiteLoteProducaoDto> CreateOvLeiteLoteProducao(Guid idPropriedade, CreateOvLeiteLoteProducaoDto dto);
        Task<List<OvLeiteLoteProducaoDto>> GetAllOvLeiteLoteProducao(Guid idPropriedade);
        /// <summary>
        /// A single-record lookup needs only the record id, not the property id.
        /// </summary>
        Task<OvLeiteLoteProducaoDto> GetOvLeiteLoteProducaoById(Guid id);
        Task<UpdateOvLeiteLoteProducaoDto> UpdateOvLeiteLoteProducao(Guid id, UpdateOvLeiteLoteProducaoDto dto);
    }
}
