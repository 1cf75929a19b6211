/*
 * Declares async create, read, update and delete for TalhaoCultura records, plus a RateioItem
 * check and a query returning FluxoCaixaDto items.
 */
using SolvoRa.Application.Dtos.FluxoCaixa;
using SolvoRa.Application.Dtos.TalhaoCultura;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface ITalhaoCulturaService
    {
        Task DeleteTalhaoCultura(Guid id, Guid userId);
        Task<CreateTalhaoCulturaDto> CreateTalhaoCultura(Guid idPropriedade, CreateTalhaoCulturaDto dto);

        /// <summary>
        /// The element type is qualified to Dtos.Talhao rather than the imported Dtos.TalhaoCultura
        /// namespace.
        /// </summary>
        Task<List<Dtos.Talhao.TalhaoCulturaDto>> GetAllTalhaoCultura(Guid idPropriedade);

        /// <summary>
        /// Returns object, so callers get no compile-time shape for the answer.
        /// </summary>
        Task<object> AgriculturaAnualPossuiRateioItem(Guid codTalhaoCultura);
        Task<UpdateTalhaoCulturaPutDto> UpdateTalhaoCultura(Guid id, UpdateTalhaoCulturaPutDto dto);

        Task<TalhaoCulturaLancamentoReturnDto> GetByIdTalhaoCultura(Guid id);
        Task<List<FluxoCaixaDto>> GetProducaoVolumosoDespesas(Guid codTalhaoCultura, Guid codPropriedade);
    }
}
