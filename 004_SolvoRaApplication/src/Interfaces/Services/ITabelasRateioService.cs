/*
 * Declares read-only async lookups for four Rateio tables, each exposed as a GetAll list and a
 * GetById single result; none of them takes a property or other filter.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.TabelasRateio;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface ITabelasRateioService
    {
        Task<List<RateioItemObservacaoReturnDto>> GetAllRateioItemObservacao();
        Task<List<RateioItemOnlineReturnDto>> GetAllRateioItemOnline();
        Task<List<RateioItemsReturnDto>> GetAllRateioItems();
        Task<List<RateioReturnDto>> GetAllRateio();

        Task<RateioItemObservacaoReturnDto> GetByIdRateioItemObservacao(Guid id);
        Task<RateioItemOnlineReturnDto> GetByIdRateioItemOnline(Guid id);
        Task<RateioItemsReturnDto> GetByIdRateioItems(Guid id);
        Task<RateioReturnDto> GetByIdRateio(Guid id);
    }
}
