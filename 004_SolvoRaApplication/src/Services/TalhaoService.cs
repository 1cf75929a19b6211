/*
 * Serves read-only lookups of plots and their stages, history, movements, movement items, statuses
 * and deactivation reasons, each method reading through an injected generic repository and mapping
 * entities to return DTOs with Mapster's Adapt. Simple lists and some by-id reads call the
 * repository's own GetAll or GetById. The rest query the repository's Entity set directly:
 * AsNoTracking, eager Include of the navigations the DTO needs, and a DatExclusao == null filter
 * that hides soft-deleted rows. No state is shared beyond the repositories set in the constructor,
 * so methods are independent and need no call order.
 */
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Domain.Resources;

namespace SolvoRa.Application.Services
{
    public partial class TalhaoService : ITalhaoService
    {
        /// <summary>
        /// Readonly repositories, assigned once in the constructor and only read afterwards by the
        /// query methods.
        /// </summary>
        private readonly IRepository<EstagioTalhao> _estagioTalhaoRepository;
        private readonly IRepository<HisTalhao> _hisTalhaoRepository;
        private readonly IRepository<MotivoDesativacao> _motivoDesativacaoRepository;
        private readonly IRepository<MotivoDesativacaoTalhao> _motivoDesativacaoTalhaoRepository;
        private readonly IRepository<MovimentacaoTalhao> _movimentacaoTalhaoRepository;
        private readonly IRepository<MovimentacaoTalhaoItem> _movimentacaoTalhaoItemRepository;
        private readonly IRepository<MovimentacaoTalhaoStatus> _movimentacaoTalhaoStatusRepository;
        private readonly IRepository<Domain.Entities.Talhao.Talhao> _talhaoRepository;
        private readonly IRepository<TalhaoCultura> _talhaoCulturaRepository;
        private readonly IRepository<TipoMovimentacaoTalhao> _tipoMovimentacaoTalhaoRepository;
        private readonly IRepository<Domain.Entities.TabelasRateio.Rateio> _rateioRepository;
        private readonly IRepository<Domain.Entities.Atividade.Atividade> _atividadeRepository;
        private readonly IRepository<HisTalhao> _historicoTalhaoRepository;
        private readonly IRepository<Domain.Entities.Common.Visita> _visitaRepository;
        private readonly IRepository<Domain.Entities.Common.Item> _itemRepository;

        /// <summary>
        /// Stores each injected repository as given, with no null checks, so a missing dependency
        /// only surfaces when a method touches that field.
        /// </summary>
        public TalhaoService(
            IRepository<EstagioTalhao> estagioTalhaoRepository,
            IRepository<HisTalhao> hisTalhaoRepository,
            IRepository<MotivoDesativacao> motivoDesativacaoRepository,
            IRepository<MotivoDesativacaoTalhao> motivoDesativacaoTalhaoRepository,
            IRepository<MovimentacaoTalhao> movimentacaoTalhaoRepository,
            IRepository<MovimentacaoTalhaoItem> movimentacaoTalhaoItemRepository,
            IRepository<MovimentacaoTalhaoStatus> movimentacaoTalhaoStatusRepository,
            IRepository<Domain.Entities.Talhao.Talhao> talhaoRepository,
            IRepository<TalhaoCultura> talhaoCulturaRepository,
            IRepository<TipoMovimentacaoTalhao> tipoMovimentacaoTalhaoRepository,
            IRepository<Domain.Entities.TabelasRateio.Rateio> rateioRepository,
            IRepository<Domain.Entities.Atividade.Atividade> atividadeRepository,
            IRepository<HisTalhao> historicoTalhaoRepository,
            IRepository<Domain.Entities.Common.Visita> visitaRepository,
            IRepository<Domain.Entities.Common.Item> itemRepository)
        {
            _estagioTalhaoRepository = estagioTalhaoRepository;
            _hisTalhaoRepository = hisTalhaoRepository;
            _motivoDesativacaoRepository = motivoDesativacaoRepository;
            _motivoDesativacaoTalhaoRepository = motivoDesativacaoTalhaoRepository;
            _movimentacaoTalhaoRepository = movimentacaoTalhaoRepository;
            _movimentacaoTalhaoItemRepository = movimentacaoTalhaoItemRepository;
            _movimentacaoTalhaoStatusRepository = movimentacaoTalhaoStatusRepository;
            _talhaoRepository = talhaoRepository;
            _talhaoCulturaRepository = talhaoCulturaRepository;
            _tipoMovimentacaoTalhaoRepository = tipoMovimentacaoTalhaoRepository;
            _rateioRepository = rateioRepository;
            _atividadeRepository = atividadeRepository;
            _historicoTalhaoRepository = historicoTalhaoRepository;
            _visitaRepository = visitaRepository;
            _itemRepository = itemRepository;
        }

        public async Task<List<HisTalhaoReturnDto>> GetAllHisTalhao()
        {
            // Uses the repository's GetAll rather than the Entity query, so filtering and loaded
            // navigations are whatever GetAll provides, not the DatExclusao filter used by the
            // by-id query.
            var models = await _hisTalhaoRepository.GetAll();
            var Dtos = models.Adapt<List<HisTalhaoReturnDto>>();
            return Dtos;
        }

        public async Task<List<MotivoDesativacaoReturnDto>> GetAllMotivoDesativacao()
        {
            // Only non-deleted reasons, sorted by description; when none exist this returns an
            // empty list rather than throwing.
            var models = await _motivoDesativacaoRepository.Entity
                .AsNoTracking()
                .Where(m => m.DatExclusao == null)
                .OrderBy(m => m.DscMotivo)
                .ToListAsync();

            return models.Adapt<List<MotivoDesativacaoReturnDto>>();
        }

        public async Task<List<MotivoDesativacaoTalhaoReturnDto>> GetAllMotivoDesativacaoTalhao()
        {
            var models = await _motivoDesativacaoTalhaoRepository.GetAll();
            var Dtos = models.Adapt<List<MotivoDesativacaoTalhaoReturnDto>>();
            return Dtos;
        }

        public async Task<List<MovimentacaoTalhaoReturnDto>> GetAllMovimentacaoTalhao()
        {
            var models = await _movimentacaoTalhaoRepository.GetAll();
            var Dtos = models.Adapt<List<MovimentacaoTalhaoReturnDto>>();
            return Dtos;
        }

        public async Task<List<MovimentacaoTalhaoItemReturnDto>> GetAllMovimentacaoTalhaoItem()
        {
            var models = await _movimentacaoTalhaoItemRepository.GetAll();
            var Dtos = models.Adapt<List<MovimentacaoTalhaoItemReturnDto>>();
            return Dtos;
        }

        public async Task<List<MovimentacaoTalhaoStatusReturnDto>> GetAllMovimentacaoTalhaoStatus()
        {
            var models = await _movimentacaoTalhaoStatusRepository.GetAll();
            var Dtos = models.Adapt<List<MovimentacaoTalhaoStatusReturnDto>>();
            return Dtos;
        }

        public async Task<List<EstagioTalhaoReturnDto>> GetAllEstagioTalhao()
        {
            // Live stages only, sorted by name, read without tracking because the entities go
            // straight to the mapper.
            var models = await _estagioTalhaoRepository.Entity
                .AsNoTracking()
                .Where(e => e.DatExclusao == null)
                .OrderBy(e => e.NmEstagioTalhao)
                .ToListAsync();

            // Unlike the other list methods, an empty result is treated as an error: callers get a
            // KeyNotFoundException carrying MSG_0012 instead of an empty list.
            if (models.Count == 0)
            {
                throw new KeyNotFoundException(MessagesInfo.MSG_0012);
            }

            var result = models.Adapt<List<EstagioTalhaoReturnDto>>();

            return result;
        }

        public async Task<EstagioTalhaoReturnDto> GetByIdEstagioTalhao(Guid id)
        {
            // The repository result is passed to Adapt without a null check, so an unknown id
            // leaves the outcome to GetById and the mapper.
            var model = await _estagioTalhaoRepository.GetById(id);
            var Dto = model.Adapt<EstagioTalhaoReturnDto>();
            return Dto;
        }

        public async Task<List<TalhaoReturnDto>> GetAllTalhao()
        {
            var models = await _talhaoRepository.GetAll();
            var Dtos = models.Adapt<List<TalhaoReturnDto>>();
            return Dtos;
        }

        public async Task<List<TalhaoReturnDto>> GetDesativados(Guid codTalhaoPai)
        {
            // Returns the children of one parent plot that count as deactivated, loading the
            // parent and cultures the DTO maps. A child matches if either test holds: for example
            // FlgAtivo true but DatInativacao set matches, and FlgAtivo false with no
            // DatInativacao also matches. FlgAtivo != true matches false and, if the column is
            // nullable, null. No DatExclusao filter is applied, so only the parent id and these
            // two tests decide the result.
            var models = await _talhaoRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodTalhaoPaiNavigation)
                .Include(x => x.TalhaoCulturas)
                .Where(t => t.CodTalhaoPai == codTalhaoPai
                            && (t.DatInativacao != null || t.FlgAtivo != true))
                .ToListAsync();

            return models.Adapt<List<TalhaoReturnDto>>();
        }

        public async Task<List<TipoMovimentacaoTalhaoReturnDto>> GetAllTipoMovimentacaoTalhao()
        {
            var models = await _tipoMovimentacaoTalhaoRepository.GetAll();
            var Dtos = models.Adapt<List<TipoMovimentacaoTalhaoReturnDto>>();
            return Dtos;
        }

        public async Task<HisTalhaoReturnDto?> GetByIdHisTalhao(Guid id)
        {
            // Loads the history row with all six related records the DTO maps, so the caller needs
            // no further queries.
            var model = await _hisTalhaoRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodSafraNavigation)
                .Include(x => x.CodEstagioTalhaoNavigation)
                .Include(x => x.CodTalhaoPaiNavigation)
                .Include(x => x.CodAtividadeNavigation)
                .Include(x => x.CodTipoIrrigacaoNavigation)
                .Include(x => x.CodTalhaoNavigation)
                .Where(x => x.DatExclusao == null)
                .FirstOrDefaultAsync(x => x.RowId == id);

            // A null model from FirstOrDefaultAsync is handed to the mapper as is, matching the
            // nullable return type.
            return TypeAdapter.Adapt<HisTalhaoReturnDto>(model);
        }

        public async Task<MotivoDesativacaoReturnDto?> GetByIdMotivoDesativacao(Guid id)
        {
            var model = await _motivoDesativacaoRepository.GetById(id);
            var Dto = model.Adapt<MotivoDesativacaoReturnDto>();
            return Dto;
        }

        public async Task<MotivoDesativacaoTalhaoReturnDto?> GetByIdMotivoDesativacaoTalhao(Guid id)
        {
            // Loads the reason link with its movement, reason and plot, skipping soft-deleted
            // links; a deleted or unknown id gives a null model.
            var model = await _motivoDesativacaoTalhaoRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodMovimentacaoTalhaoNavigation)
                .Include(x => x.CodMotivoDesativacaoNavigation)
                .Include(x => x.CodTalhaoNavigation)
                .Where(x => x.DatExclusao == null)
                .FirstOrDefaultAsync(x => x.RowId == id);

            return TypeAdapter.Adapt<MotivoDesativacaoTalhaoReturnDto>(model);
        }

        public async Task<MovimentacaoTalhaoReturnDto?> GetByIdMovimentacaoTalhao(Guid id)
        {
            // Loads the movement with its stage, harvest, plot and movement type; soft-deleted
            // movements are excluded before matching RowId.
            var model = await _movimentacaoTalhaoRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodEstagioTalhaoNavigation)
                .Include(x => x.CodSafraNavigation)
                .Include(x => x.CodTalhaoNavigation)
                .Include(x => x.CodTipoMovimentacaoNavigation)
                .Where(x => x.DatExclusao == null)
                .FirstOrDefaultAsync(x => x.RowId == id);

            return TypeAdapter.Adapt<MovimentacaoTalhaoReturnDto>(model);
        }

        /// <summary>
        /// The item is loaded with its plot and its movement, and only non-deleted rows match.
        /// </summary>
        public async Task<MovimentacaoTalhaoItemReturnDto?> GetByIdMovimentacaoTalhaoItem(Guid id)
        {
            // Read without tracking because the entity only feeds the mapper and nothing is saved
            // back here.
            var model = await _movimentacaoTalhaoItemRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodTalhaoNavigation)
                .Include(x => x.CodMovimentacaoTalhaoNavigation)
                .Where(x => x.DatExclusao == null)
                .FirstOrDefaultAsync(x => x.RowId == id);

            return TypeAdapter.Adapt<MovimentacaoTalhaoItemReturnDto>(model);
        }

        public async Task<MovimentacaoTalhaoStatusReturnDto?> GetByIdMovimentacaoTalhaoStatus(Guid id)
        {
            // Only the property navigation is included, so any other related data on the status
            // DTO is left to the mapper with nothing loaded; deleted statuses give null.
            var model = await _movimentacaoTalhaoStatusRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodPropriedadeNavigation)
                .Where(x => x.DatExclusao == null)
                .FirstOrDefaultAsync(x => x.RowId == id);

            return TypeAdapter.Adapt<MovimentacaoTalhaoStatusReturnDto>(model);
        }
    }
}
