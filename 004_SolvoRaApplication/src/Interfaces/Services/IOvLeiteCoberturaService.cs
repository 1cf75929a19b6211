/*
 * Declares the asynchronous contract for OvLeiteCobertura records and the OvLeiteParto data tied
 * to them. It covers create, update and delete, filtered and fixed listings per property, and
 * lookups by id.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteCoberturaService
    {
        Task DeleteOvLeiteCobertura(Guid id, Guid userId);
        Task<CreateOvLeiteCoberturaDto> CreateOvLeiteCobertura(Guid idPropriedade, CreateOvLeiteCoberturaDto dto, Guid userId);
        /// <summary>
        /// Filters by a non-nullable situacaoCobertura Guid plus an aParir string, so both must be
        /// supplied; GetAParir and GetParidas take only the property id.
        /// </summary>
        Task<List<OvLeiteCoberturaDto>> GetAllOvLeiteCobertura(Guid idPropriedade, Guid situacaoCobertura, string aParir);
        Task<List<OvLeiteCoberturaDto>> GetAParir(Guid idPropriedade);
        Task<List<OvLeiteCoberturaDto>> GetParidas(Guid idPropriedade);
        Task<OvLeitePartoReturnDto> GetOvLeiteParto(Guid id);
        /// <summary>
        /// Accepts the same DTO type that GetOvLeiteParto returns and answers with the combined
        /// OvLeiteCoberturaPartoReturnDto.
        /// </summary>
        Task<OvLeiteCoberturaPartoReturnDto> CreateOvLeiteParto(Guid id, OvLeitePartoReturnDto dto, Guid userId);
        Task DeleteOvLeiteParto(Guid id, Guid userId);
        Task<OvLeiteCoberturaDto> GetOvLeiteCoberturaById(Guid id, Guid idPropriedade);
        Task<UpdateOvLeiteCoberturaDto> UpdateOvLeiteCobertura(Guid id, UpdateOvLeiteCoberturaDto dto);



    }
}
