using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;

namespace SolvoRa.Application.Services
{
    internal class OvLeiteMotivoMovimentacaoService : IOvLeiteMotivoMovimentacaoService
    {
        private readonly IRepository<OvLeiteMotivoMovimentacao> _repository;
        public OvLeiteMotivoMovimentacaoService(IRepository<OvLeiteMotivoMovimentacao> repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Returns every reason the repository yields, mapped to DTOs with Mapster, with no filter
        /// on active state, so callers see the full list.
        /// </summary>
        public async Task<List<OvLeiteMotivoMovimentacaoDto>> GetAllOvLeiteMotivoMovimentacao()
        {
            return (await _repository.GetAll()).Adapt<List<OvLeiteMotivoMovimentacaoDto>>();
        }
    }
}
