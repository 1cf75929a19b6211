/*
 * Reads visits and their related lookup data (calendar entries, visit statuses, report statuses,
 * visit columns and dairy indicators) and returns them as DTOs. Each method either calls a
 * repository's GetAll or GetById, or builds an EF Core query on the repository's Entity set with
 * AsNoTracking, filters out rows whose DatExclusao is set, eager-loads navigations with Include,
 * and maps the result with Mapster's Adapt. Visit listings are scoped to one property: the
 * caller's id is first translated through GetPropriedadeTecnico into a CodPropriedade, which then
 * filters the visits. None of the methods shown writes to the database, so calls can come in any
 * order.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Apicultura;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Domain.Entities.TabelasRateio;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Mapster;

namespace SolvoRa.Application.Services
{
    public partial class VisitaService : IVisitaService
    {
        /// <summary>
        /// Dependencies are set once by the constructor and are not reassigned by the methods here.
        /// </summary>
        private readonly IBaseService _baseService;
        private readonly IRepository<GrupoRecomendacao> _grupoRecomendacaoRepository;
        private readonly IRepository<GrupoRecomendacaoAtividade> _grupoRecomendacaoAtividadeRepository;
        private readonly IRepository<RelVisitaIndicador> _relVisitaIndicadorRepository;
        private readonly IRepository<RelVisitaRecomendacao> _relVisitaRecomendacaoRepository;
        private readonly IRepository<RelVisSituacaoRecomendacao> _relVisSituacaoRecomendacaoRepository;
        private readonly IRepository<SituacaoRelVisita> _situacaoRelVisitaRepository;
        private readonly IRepository<SituacaoVisita> _situacaoVisitaRepository;
        /// <summary>
        /// Repository for the Visita entity itself; besides queries on Entity, GetAllVisita and
        /// PostGetMesesLancamentos call GetPropriedadeTecnico on it to resolve the property code.
        /// </summary>
        private readonly IRepository<Domain.Entities.Common.Visita> _repository;
        private readonly IRepository<VisitaCalendario> _visitaCalendarioRepository;
        private readonly IRepository<VisitaColuna> _visitaColunaRepository;
        private readonly IRepository<VisitaIndicadorLeite> _visitaIndicadorLeiteRepository;
        private readonly IRepository<VisitaIndicadorOvLeite> _visitaIndicadorOvLeiteRepository;
        private readonly IRepository<VisitaIndicadorOvCorte> _visitaIndicadorOvCorteRepository;
        private readonly IRepository<VisitaIndicadorCorte> _visitaIndicadorCorteRepository;
        private readonly IRepository<VisitaIndicadorProducaoRenda> _visitaIndicadorProducaoRendaRepository;
        private readonly IRepository<VisitaIndicadorApicultura> _visitaIndicadorApiculturaRepository;
        private readonly IRepository<CorteAnimalMovimentacao> _corteAnimalMovimentacaoRepository;
        private readonly IRepository<OvCorteAnimalMovimentacao> _ovCorteAnimalMovimentacaoRepository;
        private readonly IRepository<VisitaObservacao> _visitaObservacaoRepository;
        private readonly IRepository<Rateio> _rateioRepository;
        private readonly IRepository<AtividadeIndicador> _atividadeIndicadorRepository;
        private readonly IRepository<Propriedade> _propriedadeRepository;
        private readonly IRepository<FipRecomendacao> _fipRecomendacaoRepository;
        private readonly IRepository<PropriedadeTecnico> _propriedadeTecnicoRepository;
        private readonly IRepository<Indicador> _indicadorRepository;
        private readonly IHubContext<SignalRHub> _signalRHub;
        private readonly ICmsService _cmsService;

        /// <summary>
        /// Each parameter is stored in the field of the same type, so the parameter order, which
        /// differs from the field order, matters only to code that builds the service by hand; a
        /// dependency injection container resolves each parameter by its type.
        /// </summary>
        public VisitaService
        (
            IBaseService baseService,
            IRepository<GrupoRecomendacao> grupoRecomendacaoRepository,
            IRepository<GrupoRecomendacaoAtividade> grupoRecomendacaoAtividadeRepository,
            IRepository<RelVisitaIndicador> relVisitaIndicadorRepository,
            IRepository<RelVisitaRecomendacao> relVisitaRecomendacaoRepository,
            IRepository<RelVisSituacaoRecomendacao> relVisSituacaoRecomendacaoRepository,
            IRepository<SituacaoRelVisita> situacaoRelVisitaRepository,
            IRepository<Domain.Entities.Common.Visita> repository,
            IRepository<VisitaCalendario> visitaCalendarioRepository,
            IRepository<VisitaColuna> visitaColunaRepository,
            IRepository<VisitaIndicadorLeite> visitaIndicadorLeiteRepository,
            IRepository<VisitaIndicadorOvLeite> visitaIndicadorOvLeiteRepository,
            IRepository<VisitaIndicadorOvCorte> visitaIndicadorOvCorteRepository,
            IRepository<VisitaIndicadorCorte> visitaIndicadorCorteRepository,
            IRepository<VisitaIndicadorProducaoRenda> visitaIndicadorProducaoRendaRepository,
            IRepository<VisitaIndicadorApicultura> visitaIndicadorApiculturaRepository,
            IRepository<CorteAnimalMovimentacao> corteAnimalMovimentacaoRepository,
            IRepository<OvCorteAnimalMovimentacao> ovCorteAnimalMovimentacaoRepository,
            IRepository<VisitaObservacao> visitaObservacaoRepository,
            IRepository<SituacaoVisita> situacaoVisitaRepository,
            IRepository<Indicador> indicadorRepository,
            IRepository<AtividadeIndicador> atividadeIndicadorRepository,
            IRepository<Propriedade> propriedadeRepository,
            IRepository<FipRecomendacao> fipRecomendacaoRepository,
            IRepository<PropriedadeTecnico> propriedadeTecnicoRepository,
            IRepository<Rateio> rateioRepository,
            IHubContext<SignalRHub> signalRHub,
            ICmsService cmsService
        )
        {
            _baseService = baseService;
            _grupoRecomendacaoRepository = grupoRecomendacaoRepository;
            _grupoRecomendacaoAtividadeRepository = grupoRecomendacaoAtividadeRepository;
            _relVisitaIndicadorRepository = relVisitaIndicadorRepository;
            _relVisitaRecomendacaoRepository = relVisitaRecomendacaoRepository;
            _relVisSituacaoRecomendacaoRepository = relVisSituacaoRecomendacaoRepository;
            _situacaoRelVisitaRepository = situacaoRelVisitaRepository;
            _situacaoVisitaRepository = situacaoVisitaRepository;
            _repository = repository;
            _visitaCalendarioRepository = visitaCalendarioRepository;
            _visitaColunaRepository = visitaColunaRepository;
            _visitaIndicadorLeiteRepository = visitaIndicadorLeiteRepository;
            _visitaIndicadorOvLeiteRepository = visitaIndicadorOvLeiteRepository;
            _visitaIndicadorOvCorteRepository = visitaIndicadorOvCorteRepository;
            _visitaIndicadorCorteRepository = visitaIndicadorCorteRepository;
            _visitaIndicadorProducaoRendaRepository = visitaIndicadorProducaoRendaRepository;
            _visitaIndicadorApiculturaRepository = visitaIndicadorApiculturaRepository;
            _corteAnimalMovimentacaoRepository = corteAnimalMovimentacaoRepository;
            _ovCorteAnimalMovimentacaoRepository = ovCorteAnimalMovimentacaoRepository;
            _visitaObservacaoRepository = visitaObservacaoRepository;
            _rateioRepository = rateioRepository;
            _atividadeIndicadorRepository = atividadeIndicadorRepository;
            _propriedadeRepository = propriedadeRepository;
            _fipRecomendacaoRepository = fipRecomendacaoRepository;
            _propriedadeTecnicoRepository = propriedadeTecnicoRepository;
            _indicadorRepository = indicadorRepository;
            _signalRHub = signalRHub;
            _cmsService = cmsService;
        }

        #region Methods

        #region VisitaCalendario

        /// <summary>
        /// Unlike GetByIdVisitaCalendario, this does not filter on DatExclusao itself; whether
        /// soft-deleted calendar entries appear depends on what the repository's GetAll returns. No
        /// navigations are loaded, so DTO fields that come from related entities are not filled
        /// from this call.
        /// </summary>
        public async Task<List<VisitaCalendarioReturnDto>> GetAllVisitaCalendario()
        {
            // Retrieving visit calendar entries from database
            var visitaCalendario = await _visitaCalendarioRepository.GetAll();

            // Mapping and returning the retrieved visit calendar entries
            return visitaCalendario.Adapt<List<VisitaCalendarioReturnDto>>();
        }

        /// <summary>
        /// Returns every report status the repository's GetAll yields, mapped one to one into DTOs
        /// with no filtering or ordering applied here.
        /// </summary>
        public async Task<List<SituacaoRelVisitaReturnDto>> GetAllSituacaoRelVisita()
        {
            // Retrieving visit report statuses from database
            var visitaCalendario = await _situacaoRelVisitaRepository.GetAll();

            // Mapping and returning the retrieved visit report statuses
            return visitaCalendario.Adapt<List<SituacaoRelVisitaReturnDto>>();
        }

        public async Task<List<SituacaoVisitaReturnDto>> GetAllSituacaoVisita()
        {
            // Retrieving visit statuses from database
            var visitaCalendario = await _situacaoVisitaRepository.GetAll();

            // Mapping and returning the retrieved visit statuses
            return visitaCalendario.Adapt<List<SituacaoVisitaReturnDto>>();
        }

        /// <summary>
        /// The DatExclusao filter runs before the RowId match, so an id that exists but is
        /// soft-deleted gives the same null result as an unknown id. The property navigation is
        /// included so the mapped DTO can carry the property's data.
        /// </summary>
        public async Task<VisitaCalendarioReturnDto?> GetByIdVisitaCalendario(Guid id)
        {
            var data = await _visitaCalendarioRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodPropriedadeNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id);
            return data.Adapt<VisitaCalendarioReturnDto>();
        }

        /// <summary>
        /// The lookup goes through the repository's GetById, so any soft-deletion check is whatever
        /// that method applies, not the explicit DatExclusao filter used by
        /// GetByIdVisitaCalendario.
        /// </summary>
        public async Task<SituacaoRelVisitaReturnDto?> GetByIdSituacaoRelVisita(Guid id)
        {
            var data = await _situacaoRelVisitaRepository.GetById(id);
            return data.Adapt<SituacaoRelVisitaReturnDto>();
        }

        public async Task<SituacaoVisitaReturnDto?> GetByIdSituacaoVisita(Guid id)
        {
            var data = await _situacaoVisitaRepository.GetById(id);
            return data.Adapt<SituacaoVisitaReturnDto>();
        }
        #endregion VisitaCalendario

        #region Visita

        /// <summary>
        /// Returns the live visits of one property, newest DatVisita first, with project,
        /// technician, producer, activity, property and both status navigations loaded for the DTO
        /// mapping.
        /// </summary>
        public async Task<List<VisitaReturnDto>> GetAllVisita(Guid propriedadeId)
        {
            // The incoming id is not used as the property key directly; it is resolved through
            // GetPropriedadeTecnico. If that lookup returns null, codPropriedade is null and the
            // filter below compares CodPropriedade against null rather than throwing.
            var codPropriedade = (await _repository.GetPropriedadeTecnico(propriedadeId))?.CodPropriedade;

            var data = await _repository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null && x.CodPropriedade == codPropriedade)
                .Include(x => x.CodProjetoNavigation)
                .Include(x => x.CodTecnicoNavigation)
                .Include(x => x.CodProdutorNavigation)
                .Include(x => x.CodAtividadeNavigation)
                .Include(x => x.CodPropriedadeNavigation)
                .Include(x => x.CodSituacaoRelVisitaNavigation)
                .Include(x => x.CodSituacaoVisitaNavigation)
                .OrderByDescending(x => x.DatVisita)
                .ToListAsync();

            return data.Adapt<List<VisitaReturnDto>>();
        }

        /// <summary>
        /// Counts live visits per calendar month for one property, optionally limited to an
        /// inclusive date range. For example, visits on 3 Jan 2024, 20 Jan 2024 and 5 Mar 2024
        /// yield two entries, 01/2024 with 2 and 03/2024 with 1; months without visits are left out
        /// rather than returned with zero.
        /// </summary>
        public async Task<List<QtdeLancamentoMesDto>> PostGetMesesLancamentos(Guid idPropriedade, Dtos.RelatorioIR.FiltroBaseDto filtro)
        {
            var codPropriedade = (await _repository.GetPropriedadeTecnico(idPropriedade))?.CodPropriedade;

            var query = _repository.Entity.AsNoTracking()
                .Where(v => v.CodPropriedade == codPropriedade && v.DatExclusao == null && v.DatVisita != null);

            // Both bounds compare the full DateTime, so if DatVisita carries a time of day, a
            // DAT_FINAL at midnight leaves out visits later on that same day.
            if (filtro.DAT_INICIAL != null)
                query = query.Where(v => v.DatVisita >= filtro.DAT_INICIAL!.Value);

            if (filtro.DAT_FINAL != null)
                query = query.Where(v => v.DatVisita <= filtro.DAT_FINAL!.Value);

            // Grouping, counting and ordering run in the database; the result is sorted by year,
            // then by month, so the list is chronological.
            var result = await query
                .GroupBy(v => new { Ano = v.DatVisita!.Value.Year, Mes = v.DatVisita!.Value.Month })
                .Select(g => new { g.Key.Ano, g.Key.Mes, Qtd = g.Count() })
                .OrderBy(x => x.Ano)
                .ThenBy(x => x.Mes)
                .ToListAsync();

            // The DTOs are built in memory after ToListAsync, where constructing a DateTime and
            // formatting a string are plain C#. DAT_REFERENCIA is the first day of the month, and
            // the D2 format pads the month, so month 3 of 2024 becomes the label "03/2024".
            return result.Select(g => new QtdeLancamentoMesDto
            {
                DAT_REFERENCIA = new DateTime(g.Ano, g.Mes, 1),
                QTD = g.Qtd,
                LABEL = $"{g.Mes:D2}/{g.Ano}"
            }).ToList();
        }

        /// <summary>
        /// Loads a single visit by RowId with the same navigations as GetAllVisita; an unknown or
        /// soft-deleted id gives a null entity before mapping.
        /// </summary>
        public async Task<VisitaReturnDto?> GetByIdVisita(Guid id)
        {
            var data = await _repository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodProjetoNavigation)
                .Include(x => x.CodTecnicoNavigation)
                .Include(x => x.CodProdutorNavigation)
                .Include(x => x.CodAtividadeNavigation)
                .Include(x => x.CodPropriedadeNavigation)
                .Include(x => x.CodSituacaoRelVisitaNavigation)
                .Include(x => x.CodSituacaoVisitaNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id);

            return data.Adapt<VisitaReturnDto>();
        }

        #endregion Visita

        #region VisitaColuna

        /// <summary>
        /// Loads one live visit column by RowId together with its property, column, item, visit,
        /// visit status and CodVisitaColunaOriNavigation navigations; an unknown or soft-deleted id
        /// gives a null entity before mapping.
        /// </summary>
        public async Task<VisitaColunaReturnDto?> GetByIdVisitaColuna(Guid id)
        {
            var data = await _visitaColunaRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodPropriedadeNavigation)
                .Include(x => x.CodColunaNavigation)
                .Include(x => x.CodItemNavigation)
                .Include(x => x.CodVisitaNavigation)
                .Include(x => x.CodSituacaoVisitaNavigation)
                .Include(x => x.CodVisitaColunaOriNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id);

            return data.Adapt<VisitaColunaReturnDto>();
        }

        /// <summary>
        /// Returns every visit column the repository's GetAll yields, without the navigations that
        /// GetByIdVisitaColuna loads.
        /// </summary>
        public async Task<List<VisitaColunaReturnDto>> GetAllVisitaColuna()
        {
            // Retrieving visit columns from database
            var visitaColuna = await _visitaColunaRepository.GetAll();

            // Mapping and returning the retrieved visit columns
            return visitaColuna.Adapt<List<VisitaColunaReturnDto>>();
        }

        #endregion VisitaColuna

        #region VisitaIndicadorLeite

        /// <summary>
        /// The id here is a visit id matched against CodVisita, not an indicator RowId. A visit can
        /// have several live dairy indicator rows, and only the one with the latest DatInclusao is
        /// returned.
        /// </summary>
        public async Task<IncadoresLeiteByVisitaDto?> GetIncadoresLeiteByVisita(Guid id)
        {
            var data = await _visitaIndicadorLeiteRepository.Entity.AsNoTracking().Where(w => w.CodVisita == id && w.DatExclusao == null)
                .OrderByDescending(o => o.DatInclusao).FirstOrDefaultAsync();

            if (data is not null)
            {
                // Fields are copied by hand into the DTO's upper-case names instead of going
                // through Adapt, so a property added to the indicator entity must also be added
                // here to reach callers.
                return new IncadoresLeiteByVisitaDto
                {
                    COD_VISITA_INDICADOR_LEITE = data.CodVisitaIndicadorLeite,
                    COD_VISITA = data.CodVisita,
                    NU_PRODUCAO_LEITE = data.NuProducaoLeite,
                    NU_VACAS_LACTACAO = data.NuVacasLactacao,
                    NU_FEM_0_A_12_ALEITAMENTO = data.NuFem0A12Aleitamento,
                    NU_FEM_12_A_24 = data.NuFem12A24,
                    NU_FEM_24_A_36 = data.NuFem24A36,
                    NU_FEM_MAIOR_36 = data.NuFemMaior36,
                    NU_VACAS_SECAS = data.NuVacasSecas,
                    NU_FEM_RECEPTORA = data.NuFemReceptora,
                    NU_FEM_DOADORA = data.NuFemDoadora,
                    NU_MACHOS_0_A_12_ALEITAMENTO = data.NuMachos0A12Aleitamento,
                    NU_MACHOS_MAIOR_12 = data.NuMachosMaior12,
                    NU_RUFIOES = data.NuRufioes,
                    NU_REPRODUTORES = data.NuReprodutores,
                    NU_FEM_0_A_12_DESALEITADAS = data.NuFem0A12Desaleitadas,
                    NU_MACHOS_0_A_12_DESALEITADOS = data.NuMachos0A12Desaleitados
                };
            }
            else
            {
                // Despite the nullable return type, this method does not return null: when the
                // visit has no live dairy indicator it throws a plain Exception, which callers
                // must catch to tell that case apart from other failures.
                throw new Exception("Não foi encontrado indicador para esta visita");
            }

        }

        public async Task<VisitaIndicadorLeiteReturnDto?> GetByIdVisitaIndicadorLeite(Guid id)
        {
            // Unlike GetIncadoresLeiteByVisita, this looks up a single dairy indicator row by its
            // own RowId, so no ordering is needed.
            var data = await _visitaIndicadorLeiteRepository.Entity.AsNoTracking().Where(x => x.DatExclusao == null).FirstOrDefaultAsync(x => x.RowId == id);

            // Yields null before mapping when the id is unknown or the row is soft-deleted.
            return data.Adapt<VisitaIndicadorLeiteReturnDto>();
        }

        /// <summary>
        /// Returns every dairy indicator row the repository's GetAll yields, across all visits,
        /// with no ordering applied here.
        /// </summary>
        public async Task<List<VisitaIndicadorLeiteReturnDto>> GetAllVisitaIndicadorLeite()
        {
            // Retrieving dairy indicators of visits from database
            var visitaColuna = await _visitaIndicadorLeiteRepository.GetAll();

            // Mapping and returning the retrieved dairy indicators
            return visitaColuna.Adapt<List<VisitaIndicadorLeiteReturnDto>>();
        }

        #endregion VisitaIndicadorLeite

        #endregion Methods
    }
}
