/*
 * Reads Rateio, RateioItem, RateioItemOnline and RateioItemObservacao data through four injected
 * generic repositories and turns the entities into return DTOs with Mapster's Adapt. The list
 * methods pass each repository's GetAll result straight to the mapper. Three of the by-id methods
 * build their own query on the repository's Entity set: no change tracking, only rows whose
 * DatExclusao is null, navigations eagerly loaded so the mapping can read them, then the first row
 * whose RowId matches. No method here writes data.
 */
namespace SolvoRa.Application.Services
{
    using SolvoRa.Application.Dtos.Common;
    using SolvoRa.Application.Dtos.TabelasRateio;
    using SolvoRa.Application.Dtos.Usuario;
    using SolvoRa.Application.Interfaces.Repositories;
    using SolvoRa.Application.Interfaces.Services;
    using SolvoRa.Domain.Entities.Common;
    using SolvoRa.Domain.Entities.Talhao;
    using SolvoRa.Domain.Entities.TabelasRateio;
    using SolvoRa.Domain.Entities.Usuario;
    using Mapster;
    using Microsoft.EntityFrameworkCore;
    public class TabelasRateioService : ITabelasRateioService
    {
        /// <summary>
        /// One repository per entity type, and each method below uses exactly one of them.
        /// </summary>
        private readonly IRepository<Rateio> _rateioRepository;
        private readonly IRepository<RateioItem> _rateioItemRepository;
        private readonly IRepository<RateioItemOnline> _rateioItemOnlineRepository;
        private readonly IRepository<RateioItemObservacao> _rateioItemObservacaoRepository;

        public TabelasRateioService(IRepository<Rateio> rateioRepository, IRepository<RateioItem> rateioItemRepository, IRepository<RateioItemOnline> rateioItemOnlineRepository, IRepository<RateioItemObservacao> rateioItemObservacaoRepository)
        {
            _rateioRepository = rateioRepository;
            _rateioItemRepository = rateioItemRepository;
            _rateioItemOnlineRepository = rateioItemOnlineRepository;
            _rateioItemObservacaoRepository = rateioItemObservacaoRepository;
        }

        /// <summary>
        /// Maps every entity GetAll yields to a RateioReturnDto; any filtering of excluded rows is
        /// left to GetAll.
        /// </summary>
        public async Task<List<RateioReturnDto>> GetAllRateio()
        {
            var result = await _rateioRepository.GetAll();
            return result.Adapt<List<RateioReturnDto>>();
        }

        public async Task<List<RateioItemObservacaoReturnDto>> GetAllRateioItemObservacao()
        {
            var result = await _rateioItemObservacaoRepository.GetAll();
            return result.Adapt<List<RateioItemObservacaoReturnDto>>();
        }

        public async Task<List<RateioItemOnlineReturnDto>> GetAllRateioItemOnline()
        {
            var result = await _rateioItemOnlineRepository.GetAll();
            return result.Adapt<List<RateioItemOnlineReturnDto>>();
        }

        public async Task<List<RateioItemsReturnDto>> GetAllRateioItems()
        {
            var result = await _rateioItemRepository.GetAll();
            return result.Adapt<List<RateioItemsReturnDto>>();
        }

        public async Task<RateioReturnDto> GetByIdRateio(Guid id)
        {
            // A Rateio with a DatExclusao value counts as not found. The visit and item
            // navigations are included so their data is loaded for the mapping.
            var rateio = await _rateioRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodVisitaNavigation)
                .Include(x => x.CodItemNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id);
            // When no row matched, rateio is null, and that null is what is passed to Adapt.
            return rateio.Adapt<RateioReturnDto>();
        }

        public async Task<RateioItemObservacaoReturnDto> GetByIdRateioItemObservacao(Guid id)
        {
            // Loads the user and the parent RateioItem with the observation, using the same
            // DatExclusao rule as the other by-id queries.
            var rateioItemObservacao = await _rateioItemObservacaoRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodUsuarioNavigation)
                .Include(x => x.CodRateioItemNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id);
            return rateioItemObservacao.Adapt<RateioItemObservacaoReturnDto>();
        }

        public async Task<RateioItemOnlineReturnDto> GetByIdRateioItemOnline(Guid id)
        {
            // Unlike the other by-id methods, this one adds no DatExclusao filter or Include here,
            // so whatever GetById returns is mapped unchanged.
            var result = await _rateioItemOnlineRepository.GetById(id);
            return result.Adapt<RateioItemOnlineReturnDto>();
        }

        public async Task<RateioItemsReturnDto> GetByIdRateioItems(Guid id)
        {
            // Five navigations are loaded so the mapped item carries its related entities.
            var rateioItems = await _rateioItemRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodRateioNavigation)
                .Include(x => x.CodTalhaoNavigation)
                .Include(x => x.CodSafraNavigation)
                .Include(x => x.CodFipAreaNavigation)
                .Include(x => x.CodTalhaoCulturaNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id);
            return rateioItems.Adapt<RateioItemsReturnDto>();
        }
    }
}
