/*
 * Serves fruit-growing records to callers as DTOs and writes them back, using one generic
 * repository per entity type and Mapster's Adapt for every conversion between entity and DTO.
 * Property-scoped list methods first read a PropriedadeTecnico row by RowId to get CodPropriedade.
 * They then keep only rows that match that property and whose DatExclusao is null. Write methods
 * open a database transaction and load the target row without tracking to choose between update
 * and insert. They stamp audit fields from BrasiliaTime.Now and the user id, save and commit; on
 * any exception they roll back and rethrow. Two list methods pad their results with unsaved
 * placeholder entities, and two write methods keep link rows in step with id lists from the DTO by
 * adding, reviving or soft-deleting them.
 */
using SolvoRa.Application.Dtos.Fruticultura;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    /// <summary>
    /// Holds no state besides the injected repositories: nothing is cached between calls, so each
    /// call queries the database again.
    /// </summary>
    public class FruticulturaService : IFruticulturaService
    {
        /// <summary>
        /// One repository per entity type. Besides Entity, GetAll, GetById and Delete, each
        /// repository's Context is used directly to reach other sets such as PropriedadeTecnico, to
        /// add and update entities, and to open transactions.
        /// </summary>
        private readonly IRepository<FrutAdubacaoCorrecaoSolo> _FrutAdubacaoCorrecaoSoloRepository;
        private readonly IRepository<FrutColheitaProducao> _FrutColheitaProducaoRepository;
        private readonly IRepository<FrutControlePluviometrico> _FrutControlePluviometricoRepository;
        private readonly IRepository<FrutControlePraga> _FrutControlePragaRepository;
        private readonly IRepository<FrutErvaDaninha> _FrutErvaDaninhaRepository;
        private readonly IRepository<FrutFinalidadeFrutPoda> _FrutFinalidadeFrutPodaRepository;
        private readonly IRepository<FrutFinalidadePoda> _FrutFinalidadePodaRepository;
        private readonly IRepository<FrutInsumo> _FrutInsumoRepository;
        private readonly IRepository<FrutInsumoPosColheita> _FrutInsumoPosColheitaRepository;
        private readonly IRepository<FrutIrrigacao> _FrutIrrigacaoRepository;
        private readonly IRepository<FrutMetodo> _FrutMetodoRepository;
        private readonly IRepository<FrutMetodoControlePraga> _FrutMetodoControlePragaRepository;
        private readonly IRepository<FrutOperacaoAdubacao> _FrutOperacaoAdubacaoRepository;
        private readonly IRepository<FrutPoda> _FrutPodaRepository;
        private readonly IRepository<FrutPosColheita> _FrutPosColheitaRepository;
        private readonly IRepository<FrutPraga> _FrutPragaRepository;
        private readonly IRepository<FrutProcesso> _FrutProcessoRepository;
        private readonly IRepository<FrutProcessoPosColheita> _FrutProcessoPosColheitaRepository;
        private readonly IRepository<FrutTipoPoda> _FrutTipoPodaRepository;

        /// <summary>
        /// Stores each injected repository as received, with no null checks; each field corresponds
        /// one to one with the parameter of the same name.
        /// </summary>
        public FruticulturaService(
            IRepository<FrutAdubacaoCorrecaoSolo> FrutAdubacaoCorrecaoSoloRepository,
            IRepository<FrutColheitaProducao> FrutColheitaProducaoRepository,
            IRepository<FrutControlePluviometrico> FrutControlePluviometricoRepository,
            IRepository<FrutControlePraga> FrutControlePragaRepository,
            IRepository<FrutErvaDaninha> FrutErvaDaninhaRepository,
            IRepository<FrutFinalidadeFrutPoda> FrutFinalidadeFrutPodaRepository,
            IRepository<FrutFinalidadePoda> FrutFinalidadePodaRepository,
            IRepository<FrutInsumo> FrutInsumoRepository,
            IRepository<FrutInsumoPosColheita> FrutInsumoPosColheitaRepository,
            IRepository<FrutIrrigacao> FrutIrrigacaoRepository,
            IRepository<FrutMetodo> FrutMetodoRepository,
            IRepository<FrutMetodoControlePraga> FrutMetodoControlePragaRepository,
            IRepository<FrutOperacaoAdubacao> FrutOperacaoAdubacaoRepository,
            IRepository<FrutPoda> FrutPodaRepository,
            IRepository<FrutPosColheita> FrutPosColheitaRepository,
            IRepository<FrutPraga> FrutPragaRepository,
            IRepository<FrutProcesso> FrutProcessoRepository,
            IRepository<FrutProcessoPosColheita> FrutProcessoPosColheitaRepository,
            IRepository<FrutTipoPoda> FrutTipoPodaRepository
        )
        {
            _FrutAdubacaoCorrecaoSoloRepository = FrutAdubacaoCorrecaoSoloRepository;
            _FrutColheitaProducaoRepository = FrutColheitaProducaoRepository;
            _FrutControlePluviometricoRepository = FrutControlePluviometricoRepository;
            _FrutControlePragaRepository = FrutControlePragaRepository;
            _FrutErvaDaninhaRepository = FrutErvaDaninhaRepository;
            _FrutFinalidadeFrutPodaRepository = FrutFinalidadeFrutPodaRepository;
            _FrutFinalidadePodaRepository = FrutFinalidadePodaRepository;
            _FrutInsumoRepository = FrutInsumoRepository;
            _FrutInsumoPosColheitaRepository = FrutInsumoPosColheitaRepository;
            _FrutIrrigacaoRepository = FrutIrrigacaoRepository;
            _FrutMetodoRepository = FrutMetodoRepository;
            _FrutMetodoControlePragaRepository = FrutMetodoControlePragaRepository;
            _FrutOperacaoAdubacaoRepository = FrutOperacaoAdubacaoRepository;
            _FrutPodaRepository = FrutPodaRepository;
            _FrutPosColheitaRepository = FrutPosColheitaRepository;
            _FrutPragaRepository = FrutPragaRepository;
            _FrutProcessoRepository = FrutProcessoRepository;
            _FrutProcessoPosColheitaRepository = FrutProcessoPosColheitaRepository;
            _FrutTipoPodaRepository = FrutTipoPodaRepository;
        }

        /// <summary>
        /// Lists FrutAdubacaoCorrecaoSolo rows of the property linked to idPropriedadeTecnico,
        /// leaving out soft-deleted rows. Rows are ordered by DatInicio, and rows with the same
        /// DatInicio are ordered by DatTermino.
        /// </summary>
        public async Task<List<FrutAdubacaoCorrecaoSoloReturnDto>> GetAllFrutAdubacaoCorrecaoSolo(Guid idPropriedadeTecnico)
        {
            // The PropriedadeTecnico row is read only to obtain CodPropriedade; the parameter is
            // matched against that row's RowId.
            var propriedadeTecnico = await _FrutAdubacaoCorrecaoSoloRepository.Context.Set<PropriedadeTecnico>().AsNoTracking().FirstOrDefaultAsync(w => w.RowId == idPropriedadeTecnico);
            var codPropriedade = propriedadeTecnico;

            // Include populates CodTalhaoNavigation on the loaded entities before they are handed
            // to Adapt; the filter on its CodPropriedade is what scopes the list to one property.
            var result = await _FrutAdubacaoCorrecaoSoloRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodTalhaoNavigation)
                .Where(x => x.DatExclusao == null && x.CodTalhaoNavigation.CodPropriedade == codPropriedade.CodPropriedade)
                .OrderBy(x => x.DatInicio)
                .ThenBy(o => o.DatTermino)
                .ToListAsync();

            // Adapt maps the materialised list element by element; a query that matches nothing
            // yields an empty list.
            return result.Adapt<List<FrutAdubacaoCorrecaoSoloReturnDto>>();
        }

        /// <summary>
        /// Same property scoping as GetAllFrutAdubacaoCorrecaoSolo but with no ordering, so rows
        /// come back in the order the database returns them. The PropriedadeTecnico lookup here is
        /// tracked, unlike the AsNoTracking lookups in other methods.
        /// </summary>
        public async Task<List<FrutColheitaProducaoReturnDto>> GetAllFrutColheitaProducao(Guid idTecnico)
        {
            var technician = await _FrutColheitaProducaoRepository.Context.Set<PropriedadeTecnico>().FirstOrDefaultAsync(w => w.RowId == idTecnico);
            var propriedade = technician;
            var result = await _FrutColheitaProducaoRepository.Entity
                .AsNoTracking()
                .Include(i => i.CodTalhaoNavigation)
                .Where(w => w.DatExclusao == null && w.CodTalhaoNavigation.CodPropriedade == propriedade!.CodPropriedade)
                .ToListAsync();

            return result.Adapt<List<FrutColheitaProducaoReturnDto>>();
        }

        /// <summary>
        /// Unfiltered list: everything the repository's GetAll returns is mapped, and this method
        /// adds no property scope, DatExclusao test or ordering. The other GetAll-based lists
        /// (ControlePraga, ErvaDaninha, the finalidade tables, Insumo, InsumoPosColheita, Metodo,
        /// MetodoControlePraga, OperacaoAdubacao, Praga, Processo, ProcessoPosColheita, TipoPoda)
        /// follow the same pattern.
        /// </summary>
        public async Task<List<FrutControlePluviometricoReturnDto>> GetAllFrutControlePluviometrico()
        {
            var result = await _FrutControlePluviometricoRepository.GetAll();

            return result.Adapt<List<FrutControlePluviometricoReturnDto>>();
        }

        public async Task<List<FrutControlePragaReturnDto>> GetAllFrutControlePraga()
        {
            var result = await _FrutControlePragaRepository.GetAll();

            return result.Adapt<List<FrutControlePragaReturnDto>>();
        }

        public async Task<List<FrutErvaDaninhaReturnDto>> GetAllFrutErvaDaninha()
        {
            var result = await _FrutErvaDaninhaRepository.GetAll();

            return result.Adapt<List<FrutErvaDaninhaReturnDto>>();
        }

        public async Task<List<FrutFinalidadeFrutPodaReturnDto>> GetAllFrutFinalidadeFrutPoda()
        {
            var result = await _FrutFinalidadeFrutPodaRepository.GetAll();

            return result.Adapt<List<FrutFinalidadeFrutPodaReturnDto>>();
        }

        public async Task<List<FrutFinalidadePodaReturnDto>> GetAllFrutFinalidadePoda()
        {
            var result = await _FrutFinalidadePodaRepository.GetAll();

            return result.Adapt<List<FrutFinalidadePodaReturnDto>>();
        }

        /// <summary>
        /// Creates one FrutFinalidadePoda using only the DTO's DscFinalidade. The RowId is
        /// generated here, so any RowId on the incoming DTO is ignored. The inclusion and
        /// alteration audit pairs both get the same user and time. The saved entity is mapped and
        /// returned, so the caller receives the generated RowId.
        /// </summary>
        public async Task<FrutFinalidadePodaReturnDto> CreateFrutFinalidadePoda(FrutFinalidadePodaReturnDto dto, Guid idUser)
        {
            // The transaction is opened before the entity is built, so the commit or rollback
            // below covers the save; the outer finally disposes it whether the method returns or
            // throws.
            var transaction = await _FrutFinalidadePodaRepository.Context.Database.BeginTransactionAsync();

            try
            {
                var entity = new FrutFinalidadePoda
                {
                    RowId = Guid.NewGuid(),
                    DscFinalidade = dto.DscFinalidade,
                    CodUsuarioInclusao = idUser,
                    DatInclusao = BrasiliaTime.Now,
                    CodUsuarioAlteracao = idUser,
                    DatAlteracao = BrasiliaTime.Now,
                    Ativo = true
                };

                // The inner try makes a failed add or save roll back before the error leaves the
                // method; the outer try only guarantees disposal.
                try
                {
                    await _FrutFinalidadePodaRepository.Context.AddAsync(entity);
                    await _FrutFinalidadePodaRepository.Context.SaveChangesAsync();
                    await transaction.CommitAsync();
                }
                catch (Exception ex)
                {
                    await transaction.RollbackAsync();
                    // Rethrowing as a new Exception keeps only the message: callers cannot catch
                    // the original exception type, and neither the inner exception nor its stack
                    // trace is attached.
                    throw new Exception(ex.Message);
                }

                // Reached only after a successful commit, so the returned DTO reflects a stored
                // row.
                return entity.Adapt<FrutFinalidadePodaReturnDto>();
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
            }
        }

        public async Task<List<FrutInsumoReturnDto>> GetAllFrutInsumo()
        {
            var result = await _FrutInsumoRepository.GetAll();

            return result.Adapt<List<FrutInsumoReturnDto>>();
        }

        public async Task<List<FrutInsumoPosColheitaReturnDto>> GetAllFrutInsumoPosColheita()
        {
            var result = await _FrutInsumoPosColheitaRepository.GetAll();

            return result.Adapt<List<FrutInsumoPosColheitaReturnDto>>();
        }

        /// <summary>
        /// Property-scoped like the other list methods, and it also includes
        /// CodTipoIrrigacaoNavigation so that navigation is populated on each row before mapping.
        /// </summary>
        public async Task<List<FrutIrrigacaoReturnDto>> GetAllFrutIrrigacao(Guid idTecnico)
        {
            var technician = await _FrutIrrigacaoRepository.Context.Set<PropriedadeTecnico>().FirstOrDefaultAsync(w => w.RowId == idTecnico);
            var propriedade = technician;

            var result = await _FrutIrrigacaoRepository.Entity
                .AsNoTracking()
                .Include(i => i.CodTalhaoNavigation)
                .Include(i => i.CodTipoIrrigacaoNavigation)
                .Where(w => w.DatExclusao == null && w.CodTalhaoNavigation.CodPropriedade == propriedade.CodPropriedade)
                .ToListAsync();

            return result.Adapt<List<FrutIrrigacaoReturnDto>>();
        }

        public async Task<List<FrutMetodoReturnDto>> GetAllFrutMetodo()
        {
            var result = await _FrutMetodoRepository.GetAll();

            return result.Adapt<List<FrutMetodoReturnDto>>();
        }

        public async Task<List<FrutMetodoControlePragaReturnDto>> GetAllFrutMetodoControlePraga()
        {
            var result = await _FrutMetodoControlePragaRepository.GetAll();

            return result.Adapt<List<FrutMetodoControlePragaReturnDto>>();
        }

        public async Task<List<FrutOperacaoAdubacaoReturnDto>> GetAllFrutOperacaoAdubacao()
        {
            var result = await _FrutOperacaoAdubacaoRepository.GetAll();

            return result.Adapt<List<FrutOperacaoAdubacaoReturnDto>>();
        }

        /// <summary>
        /// Also loads the FrutFinalidadeFrutPoda link collection, which CreateUpdateByIdFrutPoda
        /// maintains. This Include has no DatExclusao filter, so link rows soft-deleted there are
        /// loaded as well.
        /// </summary>
        public async Task<List<FrutPodaReturnDto>> GetAllFrutPoda(Guid idTecnico)
        {
            var technician = await _FrutPodaRepository.Context.Set<PropriedadeTecnico>().FirstOrDefaultAsync(w => w.RowId == idTecnico);
            var propriedade = technician;

            var result = await _FrutPodaRepository.Entity
                .AsNoTracking()
                .Include(i => i.CodTalhaoNavigation)
                .Include(i => i.FrutFinalidadeFrutPoda)
                .Where(w => w.DatExclusao == null && w.CodTalhaoNavigation.CodPropriedade == propriedade.CodPropriedade)
                .ToListAsync();

            return result.Adapt<List<FrutPodaReturnDto>>();
        }


        /// <summary>
        /// Returns one entry per FrutColheitaProducao of the technician's property. Each entry is
        /// either the stored FrutPosColheita row pointing at it, or an unsaved placeholder when
        /// none is stored yet. Soft-deleted rows of either kind are left out.
        /// </summary>
        public async Task<List<FrutPosColheitaReturnDto>> GetAllFrutPosColheita(Guid idTecnico)
        {
            var technician = await _FrutPosColheitaRepository.Context.Set<PropriedadeTecnico>().FirstOrDefaultAsync(w => w.RowId == idTecnico);
            var propriedade = technician;
            // Loaded first, with CodTalhaoNavigation, because the placeholders below copy both
            // that navigation and the FrutColheitaProducao entity itself from these rows.
            var colheitas = await _FrutColheitaProducaoRepository.Entity
                .AsNoTracking()
                .Include(i => i.CodTalhaoNavigation)
                .Where(w => w.DatExclusao == null && w.CodTalhaoNavigation.CodPropriedade == propriedade!.CodPropriedade)
                .ToListAsync();

            // Stored rows carry CodFrutColheitaProducaoNavigation and both link collections. The
            // link Includes are not filtered by DatExclusao, so link rows soft-deleted by
            // UpdateByIdFrutPosColheita are still loaded.
            var result = await _FrutPosColheitaRepository.Entity
                .AsNoTracking()
                .Include(i => i.CodTalhaoNavigation)
                .Include(i => i.CodFrutColheitaProducaoNavigation)
                .Include(i => i.FrutInsumoPosColheita)
                .Include(i => i.FrutProcessoPosColheita)
                .Where(w => w.DatExclusao == null && w.CodTalhaoNavigation.CodPropriedade == propriedade!.CodPropriedade)
                .ToListAsync();

            // Matching is by CodFrutColheitaProducao only, using a linear scan of the stored rows
            // for each FrutColheitaProducao. Example: FrutColheitaProducao rows A, B and C plus
            // one stored FrutPosColheita pointing at B give three entries: the stored row for B
            // first, then placeholders for A and C in query order.
            foreach (var colheita in colheitas)
            {
                if (!result.Any(a => a.CodFrutColheitaProducao == colheita.RowId))
                {
                    // Placeholders are never added to a Context or saved. They set no RowId, audit
                    // fields or Ativo, and they keep the FrutColheitaProducao entity itself as
                    // navigation so its data is present during mapping.
                    result.Add(new FrutPosColheita
                    {
                        CodFrutColheitaProducao = colheita.RowId,
                        CodTalhao = colheita.CodTalhao,
                        CodTalhaoNavigation = colheita.CodTalhaoNavigation,
                        CodFrutColheitaProducaoNavigation = colheita
                    });
                }
            }

            // No final ordering is applied, so placeholders always follow the stored rows.
            return result.Adapt<List<FrutPosColheitaReturnDto>>();
        }

        public async Task<List<FrutPragaReturnDto>> GetAllFrutPraga()
        {
            var result = await _FrutPragaRepository.GetAll();

            return result.Adapt<List<FrutPragaReturnDto>>();
        }

        public async Task<List<FrutProcessoReturnDto>> GetAllFrutProcesso()
        {
            var result = await _FrutProcessoRepository.GetAll();

            return result.Adapt<List<FrutProcessoReturnDto>>();
        }

        public async Task<List<FrutProcessoPosColheitaReturnDto>> GetAllFrutProcessoPosColheita()
        {
            var result = await _FrutProcessoPosColheitaRepository.GetAll();

            return result.Adapt<List<FrutProcessoPosColheitaReturnDto>>();
        }

        public async Task<List<FrutTipoPodaReturnDto>> GetAllFrutTipoPoda()
        {
            var result = await _FrutTipoPodaRepository.GetAll();

            return result.Adapt<List<FrutTipoPodaReturnDto>>();
        }

        /// <summary>
        /// Single-record reads filter on both RowId and DatExclusao == null, so FirstOrDefaultAsync
        /// yields null for a soft-deleted record just as for a missing one. The Includes populate
        /// the listed navigations before mapping, and the other Entity-based GetById methods follow
        /// this pattern with their own Includes.
        /// </summary>
        public async Task<FrutAdubacaoCorrecaoSoloReturnDto> GetByIdFrutAdubacaoCorrecaoSolo(Guid id)
        {
            var result = await _FrutAdubacaoCorrecaoSoloRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodTalhaoNavigation)
                .Include(x => x.CodFrutOperacaoAdubacaoNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

            return result.Adapt<FrutAdubacaoCorrecaoSoloReturnDto>();
        }

        public async Task<FrutColheitaProducaoReturnDto> GetByIdFrutColheitaProducao(Guid id)
        {
            var result = await _FrutColheitaProducaoRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodTalhaoNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

            return result.Adapt<FrutColheitaProducaoReturnDto>();
        }

        public async Task<FrutControlePluviometricoReturnDto> GetByIdFrutControlePluviometrico(Guid id)
        {
            var result = await _FrutControlePluviometricoRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodPropriedadeNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

            return result.Adapt<FrutControlePluviometricoReturnDto>();
        }

        public async Task<FrutControlePragaReturnDto> GetByIdFrutControlePraga(Guid id)
        {
            var result = await _FrutControlePragaRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodProdutoNavigation)
                .Include(x => x.CodFrutPragaNavigation)
                .Include(x => x.CodTalhaoNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

            return result.Adapt<FrutControlePragaReturnDto>();
        }

        public async Task<FrutErvaDaninhaReturnDto> GetByIdFrutErvaDaninha(Guid id)
        {
            var result = await _FrutErvaDaninhaRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodTalhaoNavigation)
                .Include(x => x.CodProdutoNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

            return result.Adapt<FrutErvaDaninhaReturnDto>();
        }

        public async Task<FrutFinalidadeFrutPodaReturnDto> GetByIdFrutFinalidadeFrutPoda(Guid id)
        {
            var result = await _FrutFinalidadeFrutPodaRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodFrutPodaNavigation)
                .Include(x => x.CodFrutFinalidadePodaNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

            return result.Adapt<FrutFinalidadeFrutPodaReturnDto>();
        }

        /// <summary>
        /// Reads through the repository's GetById instead of a query, so this method adds no
        /// DatExclusao test and loads no navigations. The GetById methods for FrutInsumo,
        /// FrutMetodo, FrutOperacaoAdubacao, FrutPraga, FrutProcesso and FrutTipoPoda do the same.
        /// </summary>
        public async Task<FrutFinalidadePodaReturnDto> GetByIdFrutFinalidadePoda(Guid id)
        {
            var result = await _FrutFinalidadePodaRepository.GetById(id);

            return result.Adapt<FrutFinalidadePodaReturnDto>();
        }

        public async Task<FrutInsumoReturnDto> GetByIdFrutInsumo(Guid id)
        {
            var result = await _FrutInsumoRepository.GetById(id);

            return result.Adapt<FrutInsumoReturnDto>();
        }

        public async Task<FrutInsumoPosColheitaReturnDto> GetByIdFrutInsumoPosColheita(Guid id)
        {
            var result = await _FrutInsumoPosColheitaRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodFrutPosColheitaNavigation)
                .Include(x => x.CodFrutInsumoNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

            return result.Adapt<FrutInsumoPosColheitaReturnDto>();
        }

        public async Task<FrutIrrigacaoReturnDto> GetByIdFrutIrrigacao(Guid id)
        {
            var result = await _FrutIrrigacaoRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodTalhaoNavigation)
                .Include(x => x.CodTipoIrrigacaoNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

            return result.Adapt<FrutIrrigacaoReturnDto>();
        }

        public async Task<FrutMetodoReturnDto> GetByIdFrutMetodo(Guid id)
        {
            var result = await _FrutMetodoRepository.GetById(id);

            return result.Adapt<FrutMetodoReturnDto>();
        }

        public async Task<FrutMetodoControlePragaReturnDto> GetByIdFrutMetodoControlePraga(Guid id)
        {
            var result = await _FrutMetodoControlePragaRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodFrutMetodoNavigation)
                .Include(x => x.CodFrutControlePragaNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

            return result.Adapt<FrutMetodoControlePragaReturnDto>();
        }

        public async Task<FrutOperacaoAdubacaoReturnDto> GetByIdFrutOperacaoAdubacao(Guid id)
        {
            var result = await _FrutOperacaoAdubacaoRepository.GetById(id);

            return result.Adapt<FrutOperacaoAdubacaoReturnDto>();
        }

        /// <summary>
        /// Besides the link collection that GetAllFrutPoda also loads, this read includes
        /// CodFrutTipoPodaNavigation.
        /// </summary>
        public async Task<FrutPodaReturnDto> GetByIdFrutPoda(Guid id)
        {
            var result = await _FrutPodaRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodTalhaoNavigation)
                .Include(x => x.CodFrutTipoPodaNavigation)
                .Include(x => x.FrutFinalidadeFrutPoda)
                .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

            return result.Adapt<FrutPodaReturnDto>();
        }

        /// <summary>
        /// Unlike GetAllFrutPosColheita, no link collections are included here; only
        /// CodTalhaoNavigation and CodFrutColheitaProducaoNavigation are populated.
        /// </summary>
        public async Task<FrutPosColheitaReturnDto> GetByIdFrutPosColheita(Guid id)
        {
            var result = await _FrutPosColheitaRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodTalhaoNavigation)
                .Include(x => x.CodFrutColheitaProducaoNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

            return result.Adapt<FrutPosColheitaReturnDto>();
        }

        public async Task<FrutPragaReturnDto> GetByIdFrutPraga(Guid id)
        {
            var result = await _FrutPragaRepository.GetById(id);

            return result.Adapt<FrutPragaReturnDto>();
        }

        public async Task<FrutProcessoReturnDto> GetByIdFrutProcesso(Guid id)
        {
            var result = await _FrutProcessoRepository.GetById(id);

            return result.Adapt<FrutProcessoReturnDto>();
        }

        public async Task<FrutProcessoPosColheitaReturnDto> GetByIdFrutProcessoPosColheita(Guid id)
        {
            var result = await _FrutProcessoPosColheitaRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodFrutProcessoNavigation)
                .Include(x => x.CodFrutPosColheitaNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

            return result.Adapt<FrutProcessoPosColheitaReturnDto>();
        }

        public async Task<FrutTipoPodaReturnDto> GetByIdFrutTipoPoda(Guid id)
        {
            var result = await _FrutTipoPodaRepository.GetById(id);

            return result.Adapt<FrutTipoPodaReturnDto>();
        }

        /// <summary>
        /// Upserts one FrutAdubacaoCorrecaoSolo inside a transaction. The id only decides whether
        /// the mapped DTO is attached as an update or added as a new row. The DTO passed in is
        /// returned unchanged, so a RowId generated on insert is not reported back.
        /// </summary>
        public async Task<FrutAdubacaoCorrecaoSoloReturnDto> CreateUpdateFrutAdubacaoCorrecaoSolo(
            FrutAdubacaoCorrecaoSoloReturnDto dto,
            Guid id,
            Guid userId)
        {
            var transaction = await _FrutAdubacaoCorrecaoSoloRepository.Context.Database.BeginTransactionAsync();

            try
            {
                // The existence check has no DatExclusao filter, so the id of a soft-deleted row
                // still takes the update branch. AsNoTracking keeps the loaded instance untracked,
                // so attaching the mapped instance through Update does not collide with it when
                // both share a key.
                var entity = await _FrutAdubacaoCorrecaoSoloRepository.Entity.AsNoTracking().FirstOrDefaultAsync(w => w.RowId == id);

                if (entity != null)
                {
                    // The update branch builds a fresh entity from the DTO, and the row updated is
                    // the one whose key the mapped entity carries. Context.Update marks every
                    // property as modified, so each column takes the DTO's value except the three
                    // set here.
                    var confinamentoGado = dto.Adapt<FrutAdubacaoCorrecaoSolo>();
                    confinamentoGado.DatAlteracao = BrasiliaTime.Now;
                    confinamentoGado.CodUsuarioAlteracao = userId;
                    confinamentoGado.Ativo = true;
                    _FrutAdubacaoCorrecaoSoloRepository.Context.Update(confinamentoGado);
                }
                else
                {
                    // Insert branch: any RowId on the DTO is replaced by a new Guid, and the
                    // alteration audit pair is left as mapped from the DTO.
                    entity = dto.Adapt<FrutAdubacaoCorrecaoSolo>();
                    entity.RowId = Guid.NewGuid();
                    entity.DatInclusao = BrasiliaTime.Now;
                    entity.CodUsuarioInclusao = userId;
                    entity.Ativo = true;

                    await _FrutAdubacaoCorrecaoSoloRepository.Context.AddAsync(entity);
                }

                // A single SaveChangesAsync persists whichever branch ran, and the commit follows
                // only if it succeeds.
                await _FrutAdubacaoCorrecaoSoloRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
            }

            return dto;
        }

        /// <summary>
        /// Deletion is left entirely to the repository's Delete, given the record id and the acting
        /// user. The other DeleteBy methods (ControlePraga, ControleErvasDaninhas, FrutPoda,
        /// Irrigacao, ColheitaProducao) have the same shape and do not touch link rows themselves.
        /// </summary>
        public async Task DeleteByIdAdubacaoCorrecaoSolo(Guid id, Guid userId)
        {
            await _FrutAdubacaoCorrecaoSoloRepository.Delete(id, userId);
        }

        /// <summary>
        /// Returns one FrutControlePluviometrico per day of the month that starts at datReferencia,
        /// for the technician's property. Stored rows are used where they exist, unsaved
        /// zero-Volume rows fill the missing days, and the result is sorted by DatControle.
        /// </summary>
        public async Task<List<FrutControlePluviometricoReturnDto>> GetByReferenciaFrutControlePluviometrico(Guid idTecnico, DateTime datReferencia)
        {
            // This AsNoTracking lookup supplies only CodPropriedade, both for the filter and for
            // each placeholder.
            var technician = await _FrutControlePluviometricoRepository.Context.Set<PropriedadeTecnico>().AsNoTracking().FirstOrDefaultAsync(w => w.RowId == idTecnico);
            var propriedadeTecnico = technician;
            // datFinal is the exclusive upper bound. When datReferencia is midnight on the first
            // of a month, datFinal is midnight on the first of the next month, so every time of
            // day within that month is included.
            var datFinal = datReferencia.AddMonths(1);

            // These rows carry CodPropriedade directly, so no Include is needed for the property
            // filter.
            var result = await _FrutControlePluviometricoRepository.Entity
                .AsNoTracking()
                .Where(x => x.CodPropriedade == propriedadeTecnico.CodPropriedade &&
                            x.DatExclusao == null &&
                            x.DatControle >= datReferencia &&
                            x.DatControle < datFinal)
                .ToListAsync();

            // Gap filling assumes datReferencia is the first of a month, so that
            // datFinal.AddDays(-1).Day is the month's last day. Example: for a 30-day month the
            // bound is 30, days 1 to 30 are checked and the loop breaks at i = 31. If stored rows
            // cover days 1 to 10, twenty placeholders are added for days 11 to 30.
            for (int i = 1; i <= 31; i++)
            {
                if (i > datFinal.AddDays(-1).Day)
                    break;

                // Matching uses only the Day component, which is enough because all rows lie
                // within one month. Several stored rows on one day are all kept, and that day gets
                // no placeholder.
                if (!result.Any(e => e.DatControle.Day == i))
                {
                    // Placeholders get a fresh RowId, Volume 0 and Ativo true but are added to no
                    // Context. Their RowId exists nowhere in the database, so sending one back to
                    // UpdateByIdControlePluviometrico takes its insert branch.
                    result.Add(new FrutControlePluviometrico
                    {
                        DatControle = new DateTime(datReferencia.Year, datReferencia.Month, i),
                        Volume = 0,
                        CodPropriedade = propriedadeTecnico.CodPropriedade,
                        Ativo = true,
                        RowId = Guid.NewGuid()
                    });
                }
            }

            // Sorting after padding interleaves stored rows and placeholders into calendar order.
            return result.OrderBy(o => o.DatControle).Adapt<List<FrutControlePluviometricoReturnDto>>();
        }

        /// <summary>
        /// Upserts one FrutControlePluviometrico. An existing active row only gets its Volume
        /// changed, while an id with no active row creates a row from the whole DTO. The input DTO
        /// is returned unchanged.
        /// </summary>
        public async Task<FrutControlePluviometricoReturnDto> UpdateByIdControlePluviometrico(FrutControlePluviometricoReturnDto dto, Guid id, Guid idUser)
        {
            var transaction = await _FrutControlePluviometricoRepository.Context.Database.BeginTransactionAsync();

            try
            {
                var entity = await _FrutControlePluviometricoRepository.Entity
                    .AsNoTracking()
                    .FirstOrDefaultAsync(w => w.RowId == id && w.DatExclusao == null);

                if (entity != null)
                {
                    // Only Volume is taken from the DTO here. DatControle, CodPropriedade and the
                    // inclusion audit fields keep their stored values, because the loaded row
                    // itself is modified and re-attached with Update.
                    entity.Volume = dto.Volume;
                    entity.CodUsuarioAlteracao = idUser;
                    entity.DatAlteracao = BrasiliaTime.Now;
                    entity.Ativo = true;

                    _FrutControlePluviometricoRepository.Context.Update(entity);
                }
                else
                {
                    // The insert branch takes DatControle and CodPropriedade from the DTO and
                    // replaces its RowId with a new Guid, so the placeholder RowId the caller held
                    // is not the one stored.
                    entity = dto.Adapt<FrutControlePluviometrico>();
                    entity.RowId = Guid.NewGuid();
                    entity.CodUsuarioInclusao = idUser;
                    entity.DatInclusao = BrasiliaTime.Now;
                    entity.Ativo = true;
                    await _FrutControlePluviometricoRepository.Context.AddAsync(entity);
                }

                await _FrutControlePluviometricoRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
            }

            return dto;
        }

        /// <summary>
        /// Lists FrutControlePraga rows of one FrutTipoControle value for the technician's
        /// property, excluding soft-deleted rows, in no particular order.
        /// </summary>
        public async Task<List<FrutControlePragaReturnDto>> GetByPorTipoControleFrutControlePraga(Guid idTecnico, Domain.Enumerators.FrutTipoControleEnum tipo)
        {
            var technician = await _FrutControlePluviometricoRepository.Context.Set<PropriedadeTecnico>().AsNoTracking().FirstOrDefaultAsync(w => w.RowId == idTecnico);
            var propriedadeTecnico = technician;
            var result = await _FrutControlePragaRepository.Entity
                .AsNoTracking()
                .Include(i => i.CodTalhaoNavigation)
                .Where(w => w.DatExclusao == null && w.FrutTipoControle == tipo && w.CodTalhaoNavigation.CodPropriedade == propriedadeTecnico.CodPropriedade)
                .ToListAsync();

            return result.Adapt<List<FrutControlePragaReturnDto>>();
        }

        /// <summary>
        /// Upserts one FrutControlePraga with the same steps as
        /// CreateUpdateFrutAdubacaoCorrecaoSolo, except that the existence check ignores
        /// soft-deleted rows. An id of a deleted row therefore takes the insert branch and gets a
        /// new RowId.
        /// </summary>
        public async Task<FrutControlePragaReturnDto> CreateUpdateByIdControlePraga(FrutControlePragaReturnDto dto, Guid id, Guid idUser)
        {
            var transaction = await _FrutControlePragaRepository.Context.Database.BeginTransactionAsync();

            try
            {
                var entity = await _FrutControlePragaRepository.Entity
                .AsNoTracking()
                .FirstOrDefaultAsync(w => w.RowId == id && w.DatExclusao == null);

                if (entity != null)
                {
                    // The loaded row serves only as the existence test; it is replaced by the
                    // mapped DTO before Update, so every column is written from the DTO apart from
                    // the three set here.
                    entity = dto.Adapt<FrutControlePraga>();
                    entity.DatAlteracao = BrasiliaTime.Now;
                    entity.CodUsuarioAlteracao = idUser;
                    entity.Ativo = true;

                    _FrutControlePragaRepository.Context.Update(entity);
                }
                else
                {
                    entity = dto.Adapt<FrutControlePraga>();
                    entity.RowId = Guid.NewGuid();
                    entity.DatInclusao = BrasiliaTime.Now;
                    entity.CodUsuarioInclusao = idUser;
                    entity.Ativo = true;
                    await _FrutControlePragaRepository.Context.AddAsync(entity);
                }

                await _FrutControlePragaRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
            }

            return dto;
        }

        public async Task DeleteByIdControlePraga(Guid id, Guid userId)
        {
            await _FrutControlePragaRepository.Delete(id, userId);
        }

        /// <summary>
        /// Same property and FrutTipoControle filtering as the FrutControlePraga variant; the
        /// loaded list is then sorted by DatInicio in memory before mapping.
        /// </summary>
        public async Task<List<FrutErvaDaninhaReturnDto>> GetByPorTipoControleFrutControleErvasDaninhas(Guid idTecnico, Domain.Enumerators.FrutTipoControleEnum tipo)
        {
            var technician = await _FrutErvaDaninhaRepository.Context.Set<PropriedadeTecnico>().AsNoTracking().FirstOrDefaultAsync(w => w.RowId == idTecnico);
            var propriedadeTecnico = technician;
            var result = await _FrutErvaDaninhaRepository.Entity
                .AsNoTracking()
                .Include(i => i.CodTalhaoNavigation)
                .Where(w => w.DatExclusao == null && w.FrutTipoControle == tipo && w.CodTalhaoNavigation.CodPropriedade == propriedadeTecnico.CodPropriedade)
                .ToListAsync();

            return result.OrderBy(o => o.DatInicio).Adapt<List<FrutErvaDaninhaReturnDto>>();
        }

        /// <summary>
        /// Upserts one FrutErvaDaninha. Unlike the FrutControlePraga variant, its update branch
        /// keeps the row's original inclusion audit data.
        /// </summary>
        public async Task<FrutErvaDaninhaReturnDto> CreateUpdateByIdControleErvasDaninhas(FrutErvaDaninhaReturnDto dto, Guid id, Guid idUser)
        {
            var transaction = await _FrutErvaDaninhaRepository.Context.Database.BeginTransactionAsync();

            try
            {
                var entity = await _FrutErvaDaninhaRepository.Entity
                    .AsNoTracking()
                    .FirstOrDefaultAsync(w => w.RowId == id && w.DatExclusao == null);

                if (entity != null)
                {
                    // old holds the loaded row so that DatInclusao and CodUsuarioInclusao can be
                    // copied onto the mapped entity. Update writes every property, so without this
                    // copy the stored inclusion stamp would be replaced by the DTO's values.
                    var old = entity;
                    entity = dto.Adapt<FrutErvaDaninha>();
                    entity.DatAlteracao = BrasiliaTime.Now;
                    entity.CodUsuarioAlteracao = idUser;

                    entity.DatInclusao = old.DatInclusao;
                    entity.CodUsuarioInclusao = old.CodUsuarioInclusao;
                    entity.Ativo = true;

                    _FrutErvaDaninhaRepository.Context.Update(entity);
                }
                else
                {
                    entity = dto.Adapt<FrutErvaDaninha>();
                    entity.RowId = Guid.NewGuid();
                    entity.DatInclusao = BrasiliaTime.Now;
                    entity.CodUsuarioInclusao = idUser;
                    entity.Ativo = true;
                    await _FrutControlePragaRepository.Context.AddAsync(entity);
                }

                await _FrutErvaDaninhaRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
            }

            return dto;
        }

        public async Task DeleteByIdControleErvasDaninhas(Guid id, Guid userId)
        {
            await _FrutErvaDaninhaRepository.Delete(id, userId);
        }

        /// <summary>
        /// Upserts a FrutPoda, then brings its FrutFinalidadeFrutPoda link rows in line with the
        /// DTO's FrutFinalidadePoda id list, all in one transaction. Each listed id gains a new
        /// link or revives an old one, and stored active links whose id is not listed are
        /// soft-deleted.
        /// </summary>
        public async Task<FrutPodaReturnDto> CreateUpdateByIdFrutPoda(FrutPodaReturnDto dto, Guid id, Guid idUser)
        {
            var transaction = await _FrutPodaRepository.Context.Database.BeginTransactionAsync();

            try
            {
                var entity = await _FrutPodaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(w => w.RowId == id && w.DatExclusao == null);

                if (entity != null)
                {
                    var old = entity;
                    // The mapped DTO replaces the row while the inclusion audit fields are carried
                    // over from old, as in the FrutErvaDaninha upsert.
                    entity = dto.Adapt<FrutPoda>();
                    entity.DatAlteracao = BrasiliaTime.Now;
                    entity.CodUsuarioAlteracao = idUser;
                    entity.DatInclusao = old.DatInclusao;
                    entity.CodUsuarioInclusao = old.CodUsuarioInclusao;
                    entity.Ativo = true;
                    _FrutPodaRepository.Context.Update(entity);
                }
                else
                {
                    entity = dto.Adapt<FrutPoda>();
                    entity.RowId = Guid.NewGuid();
                    entity.DatInclusao = BrasiliaTime.Now;
                    entity.CodUsuarioInclusao = idUser;
                    entity.Ativo = true;
                    await _FrutPodaRepository.Context.AddAsync(entity);
                }

                // A null list and an empty list both add nothing here; they differ in the removal
                // pass below, which a null list skips entirely.
                if (dto.FrutFinalidadePoda != null && dto.FrutFinalidadePoda.Count > 0)
                {
                    foreach (var finalidadeItem in dto.FrutFinalidadePoda)
                    {
                        // This lookup ignores DatExclusao, so a link soft-deleted earlier is found
                        // and revived instead of being duplicated. entity.RowId is the new Guid on
                        // insert and the mapped DTO's key on update.
                        var finalidade = await _FrutFinalidadeFrutPodaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(f => f.CodFrutPoda == entity.RowId && f.CodFrutFinalidadePoda == finalidadeItem);

                        if (finalidade == null)
                        {
                            // New link rows are only queued with AddAsync; they reach the database
                            // at the SaveChangesAsync calls after both passes.
                            finalidade = new FrutFinalidadeFrutPoda();
                            finalidade.RowId = Guid.NewGuid();
                            finalidade.CodFrutPoda = entity.RowId;
                            finalidade.CodFrutFinalidadePoda = finalidadeItem;
                            finalidade.DatInclusao = BrasiliaTime.Now;
                            finalidade.CodUsuarioInclusao = idUser;
                            finalidade.Ativo = true;

                            await _FrutFinalidadeFrutPodaRepository.Context.AddAsync(finalidade);
                        }
                        else
                        {
                            // Reviving clears the exclusion pair and sets Ativo; Update writes the
                            // loaded link's other columns back unchanged.
                            finalidade.DatExclusao = null;
                            finalidade.CodUsuarioExclusao = null;
                            finalidade.Ativo = true;

                            _FrutFinalidadeFrutPodaRepository.Context.Update(finalidade);
                        }
                    }
                }

                // This query reads stored state without tracking. Links just queued for insert are
                // absent, and so are links revived above, because their stored DatExclusao is
                // still set.
                var finalidades = await _FrutFinalidadeFrutPodaRepository.Entity
                    .AsNoTracking()
                    .Where(f => f.CodFrutPoda == entity.RowId && f.DatExclusao == null)
                    .ToListAsync();

                if (finalidades != null && finalidades.Count > 0)
                {
                    foreach (var f in finalidades)
                    {
                        // Example: stored active links for ids A and B with a DTO list of B and C
                        // add a link for C, leave B active, and soft-delete A. An empty but
                        // non-null list soft-deletes every active link, while a null list removes
                        // none.
                        if (dto.FrutFinalidadePoda != null && !dto.FrutFinalidadePoda.Contains(f.CodFrutFinalidadePoda))
                        {
                            f.DatExclusao = BrasiliaTime.Now;
                            f.CodUsuarioExclusao = idUser;
                            f.Ativo = false;

                            _FrutFinalidadeFrutPodaRepository.Context.Update(f);
                        }
                    }
                }

                // Both saves come before CommitAsync, so a failure in either one reaches the catch
                // and rolls the transaction back instead of committing it.
                await _FrutFinalidadeFrutPodaRepository.Context.SaveChangesAsync();
                await _FrutPodaRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();

            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
            }

            return dto;
        }

        public async Task DeleteByIdFrutPoda(Guid id, Guid userId)
        {
            await _FrutPodaRepository.Delete(id, userId);
        }

        /// <summary>
        /// Upserts one FrutIrrigacao from the FrutIrrigacaoUpdateDto shape. The update branch keeps
        /// the inclusion audit fields of the stored row, the insert branch generates a RowId, and
        /// the input DTO is returned unchanged.
        /// </summary>
        public async Task<FrutIrrigacaoUpdateDto> CreateUpdateByIdIrrigacao(FrutIrrigacaoUpdateDto dto, Guid id, Guid idUser)
        {
            var transaction = await _FrutIrrigacaoRepository.Context.Database.BeginTransactionAsync();

            try
            {
                var entity = await _FrutIrrigacaoRepository.Entity
                    .AsNoTracking()
                    .FirstOrDefaultAsync(w => w.RowId == id && w.DatExclusao == null);

                if (entity != null)
                {
                    var old = entity;
                    entity = dto.Adapt<FrutIrrigacao>();
                    entity.DatAlteracao = BrasiliaTime.Now;
                    entity.CodUsuarioAlteracao = idUser;
                    entity.DatInclusao = old.DatInclusao;
                    entity.CodUsuarioInclusao = old.CodUsuarioInclusao;
                    entity.Ativo = true;

                    _FrutIrrigacaoRepository.Context.Update(entity);
                }
                else
                {
                    entity = dto.Adapt<FrutIrrigacao>();
                    entity.RowId = Guid.NewGuid();
                    entity.DatInclusao = BrasiliaTime.Now;
                    entity.CodUsuarioInclusao = idUser;
                    entity.Ativo = true;
                    await _FrutIrrigacaoRepository.Context.AddAsync(entity);
                }

                await _FrutIrrigacaoRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
            }

            return dto;
        }

        public async Task DeleteByIdIrrigacao(Guid id, Guid userId)
        {
            await _FrutIrrigacaoRepository.Delete(id, userId);
        }

        /// <summary>
        /// Upserts one FrutColheitaProducao with the same branch rules as the FrutIrrigacao upsert.
        /// Rows created here also appear in GetAllFrutPosColheita, which adds a placeholder for
        /// each one that has no FrutPosColheita yet.
        /// </summary>
        public async Task<FrutColheitaProducaoReturnDto> CreateUpdateColheitaProducao(FrutColheitaProducaoReturnDto dto, Guid id, Guid idUser)
        {
            var transaction = await _FrutColheitaProducaoRepository.Context.Database.BeginTransactionAsync();

            try
            {
                var entity = await _FrutColheitaProducaoRepository.Entity
                   .AsNoTracking()
                   .FirstOrDefaultAsync(w => w.RowId == id && w.DatExclusao == null);

                if (entity != null)
                {
                    var old = entity;
                    entity = dto.Adapt<FrutColheitaProducao>();
                    entity.DatAlteracao = BrasiliaTime.Now;
                    entity.CodUsuarioAlteracao = idUser;
                    entity.DatInclusao = old.DatInclusao;
                    entity.CodUsuarioInclusao = old.CodUsuarioInclusao;
                    entity.Ativo = true;

                    _FrutColheitaProducaoRepository.Context.Update(entity);
                }
                else
                {
                    entity = dto.Adapt<FrutColheitaProducao>();
                    entity.RowId = Guid.NewGuid();
                    entity.DatInclusao = BrasiliaTime.Now;
                    entity.CodUsuarioInclusao = idUser;
                    entity.Ativo = true;
                    await _FrutColheitaProducaoRepository.Context.AddAsync(entity);
                }

                await _FrutColheitaProducaoRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
            }

            return dto;
        }

        public async Task DeleteByIdColheitaProducao(Guid id, Guid userId)
        {
            await _FrutColheitaProducaoRepository.Delete(id, userId);
        }

        /// <summary>
        /// Upserts a FrutPosColheita, then syncs two link tables, FrutInsumoPosColheita and
        /// FrutProcessoPosColheita, with the DTO's FrutInsumo and FrutProcesso id lists, all within
        /// one transaction.
        /// </summary>
        public async Task<FrutPosColheitaReturnDto> UpdateByIdFrutPosColheita(FrutPosColheitaReturnDto dto, Guid id, Guid idUser)
        {
            var transaction = await _FrutPosColheitaRepository.Context.Database.BeginTransactionAsync();

            try
            {
                var entity = await _FrutPosColheitaRepository.Entity
                    .AsNoTracking()
                    .FirstOrDefaultAsync(w => w.RowId == id && w.DatExclusao == null);


                if (entity != null)
                {
                    var old = entity;

                    entity = dto.Adapt<FrutPosColheita>();
                    entity.DatAlteracao = BrasiliaTime.Now;
                    entity.CodUsuarioAlteracao = idUser;
                    entity.DatInclusao = old.DatInclusao;
                    entity.CodUsuarioInclusao = old.CodUsuarioInclusao;
                    entity.Ativo = true;

                    _FrutPosColheitaRepository.Context.Update(entity);
                }
                else
                {
                    entity = dto.Adapt<FrutPosColheita>();
                    entity.RowId = Guid.NewGuid();
                    entity.DatInclusao = BrasiliaTime.Now;
                    entity.CodUsuarioInclusao = idUser;
                    entity.Ativo = true;
                    await _FrutColheitaProducaoRepository.Context.AddAsync(entity);
                }

                // Removals run before additions here, the reverse of the FrutPoda upsert; this
                // query reads the stored active links without tracking.
                var insumosExistentes = await _FrutInsumoPosColheitaRepository.Entity
                    .AsNoTracking()
                    .Where(f => f.CodFrutPosColheita == entity.RowId && f.DatExclusao == null)
                    .ToListAsync();

                foreach (var insumoExistente in insumosExistentes)
                {
                    // Example: stored active links for FrutInsumo ids X and Y with a DTO list of Y
                    // and Z soft-delete X, re-mark Y and add Z. A null list leaves every link
                    // alone, while an empty list soft-deletes all of them.
                    if (dto.FrutInsumo != null && !dto.FrutInsumo.Any(a => a == insumoExistente.CodFrutInsumo))
                    {
                        insumoExistente.DatExclusao = BrasiliaTime.Now;
                        insumoExistente.CodUsuarioExclusao = idUser;
                        insumoExistente.Ativo = false;

                        _FrutInsumoPosColheitaRepository.Context.Update(insumoExistente);
                    }
                }

                if (dto.FrutInsumo != null && dto.FrutInsumo.Count() > 0)
                {
                    foreach (var idInsumo in dto.FrutInsumo)
                    {
                        // Unlike the FrutPoda link lookup, this one skips soft-deleted rows, so an
                        // id that was removed earlier gets a brand-new link row instead of
                        // reviving the old one.
                        var inusmoPosColheita = await _FrutInsumoPosColheitaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(f => f.CodFrutInsumo == idInsumo && f.CodFrutPosColheita == entity.RowId && f.DatExclusao == null);

                        if (inusmoPosColheita == null)
                        {
                            var newInsumo = new FrutInsumoPosColheita();
                            newInsumo.RowId = Guid.NewGuid();
                            newInsumo.CodFrutPosColheita = entity.RowId;
                            newInsumo.CodFrutInsumo = idInsumo;
                            newInsumo.DatInclusao = BrasiliaTime.Now;
                            newInsumo.CodUsuarioInclusao = idUser;
                            newInsumo.Ativo = true;

                            await _FrutInsumoPosColheitaRepository.Context.AddAsync(newInsumo);
                        }
                        else
                        {
                            // Only Ativo is set, and the row is already active because the lookup
                            // required DatExclusao == null; Update writes it back with its stored
                            // values.
                            inusmoPosColheita.Ativo = true;
                            _FrutInsumoPosColheitaRepository.Context.Update(inusmoPosColheita);
                        }
                    }
                }

                // The same removal-then-addition pass is repeated for FrutProcessoPosColheita
                // links against the DTO's FrutProcesso list.
                var processosExistentes = await _FrutProcessoPosColheitaRepository.Entity
                    .AsNoTracking()
                    .Where(f => f.CodFrutPosColheita == entity.RowId && f.DatExclusao == null)
                    .ToListAsync();

                foreach (var processoExistente in processosExistentes)
                {
                    if (dto.FrutProcesso != null && !dto.FrutProcesso.Any(a => a == processoExistente.CodFrutProcesso))
                    {
                        processoExistente.DatExclusao = BrasiliaTime.Now;
                        processoExistente.CodUsuarioExclusao = idUser;
                        processoExistente.Ativo = false;

                        _FrutInsumoPosColheitaRepository.Context.Update(processoExistente);
                    }
                }

                if (dto.FrutProcesso != null && dto.FrutProcesso.Count() > 0)
                {
                    foreach (var idProcesso in dto.FrutProcesso)
                    {
                        var processoPosColheita = await _FrutProcessoPosColheitaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(f => f.CodFrutProcesso == idProcesso && f.CodFrutPosColheita == entity.RowId && f.DatExclusao == null);

                        if (processoPosColheita == null)
                        {
                            var newProcesso = new FrutProcessoPosColheita();
                            newProcesso.RowId = Guid.NewGuid();
                            newProcesso.CodFrutPosColheita = entity.RowId;
                            newProcesso.CodFrutProcesso = idProcesso;
                            newProcesso.DatInclusao = BrasiliaTime.Now;
                            newProcesso.CodUsuarioInclusao = idUser;
                            newProcesso.Ativo = true;

                            await _FrutProcessoPosColheitaRepository.Context.AddAsync(newProcesso);
                        }
                        else
                        {
                            processoPosColheita.Ativo = true;
                            _FrutProcessoPosColheitaRepository.Context.Update(processoPosColheita);
                        }
                    }
                }

                // A single SaveChangesAsync on the FrutPosColheita repository's Context follows
                // all queued changes, and the commit comes after it.
                await _FrutPosColheitaRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
            }

            return dto;
        }

        /// <summary>
        /// Creates a FrutInsumo from DSC_INSUMO alone, with a generated RowId and inclusion audit
        /// data. The return sits inside the try after the commit and hands back the saved entity
        /// mapped to FrutInsumoDto.
        /// </summary>
        public async Task<FrutInsumoDto> CreateFrutInsumo(FrutInsumoDto dto, Guid idUser)
        {
            var transaction = await _FrutInsumoRepository.Context.Database.BeginTransactionAsync();

            try
            {
                var entity = new FrutInsumo
                {
                    RowId = Guid.NewGuid(),
                    DscInsumo = dto.DSC_INSUMO,
                    DatInclusao = BrasiliaTime.Now,
                    CodUsuarioInclusao = idUser,
                    Ativo = true
                };

                await _FrutInsumoRepository.Context.AddAsync(entity);
                await _FrutInsumoRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();

                return entity.Adapt<FrutInsumoDto>();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
            }
        }

        /// <summary>
        /// Uses the same create steps as CreateFrutInsumo for FrutProcesso, taking only
        /// DSC_PROCESSO from the DTO. If the save fails, the catch rolls back and rethrows, so
        /// nothing is returned.
        /// </summary>
        public async Task<FrutProcessoDto> CreateFrutProcesso(FrutProcessoDto dto, Guid idUser)
        {
            var transaction = await _FrutProcessoRepository.Context.Database.BeginTransactionAsync();

            try
            {
                var entity = new FrutProcesso
                {
                    RowId = Guid.NewGuid(),
                    DscProcesso = dto.DSC_PROCESSO,
                    DatInclusao = BrasiliaTime.Now,
                    CodUsuarioInclusao = idUser,
                    Ativo = true
                };

                await _FrutProcessoRepository.Context.AddAsync(entity);
                await _FrutProcessoRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();

                return entity.Adapt<FrutProcessoDto>();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
            }
        }
    }
}
