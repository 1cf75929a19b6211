/*
 * Serves planning records and their lookup tables. Read methods query a repository, mostly without
 * change tracking, and map entities to return DTOs with Mapster. Write methods run inside a
 * database transaction opened on a repository context and rethrow any failure as a plain Exception
 * that carries only the message. Listing plans can itself write, since
 * AtualizaPlanejamentoSituacao moves plans whose end date is at least 60 days past to a fixed
 * situation. Update first takes a snapshot through GravarHistoricoAlteracao, then overwrites the
 * fields, then lets AfterUpdate recalculate the plan's meta values from a stored procedure; one
 * final save persists all three steps together.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Dtos.Tipo;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Planejamento;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Projeto = SolvoRa.Domain.Entities.Common.Projeto;

namespace SolvoRa.Application.Services;

public class PlanejamentoService : IPlanejamentoService
{
    /// <summary>
    /// Each field is a generic repository for one entity type. Most queries and most writes below
    /// go through _repository.Context, including for entities of other types such as
    /// PropriedadeTecnico, Meta and TipoAcao, so work done by the private helpers joins the
    /// transaction that Update opened on that context.
    /// </summary>
    private readonly IRepository<Planejamento> _repository;
    private readonly IRepository<Acao> _acaoRepository;
    private readonly IRepository<AcaoHis> _acaoHisRepository;
    private readonly IRepository<PlanejamentoHis> _planejamentoHisRepository;
    private readonly IRepository<PlanejamentoJustificativa> _planejamentoJustificativaRepository;
    private readonly IRepository<SituacaoPlanejamento> _situacaoPlanejamentoRepository;
    private readonly IRepository<TipoAcao> _tipoAcaoRepository;
    private readonly IRepository<TipoFatorSwot> _tipoFatorSwotRepository;
    private readonly IRepository<TalhaoCultura> _talhaoCulturaRepository;
    private readonly IRepository<UnidadeMedida> _unidadeMedidaRepository;

    public PlanejamentoService(IRepository<Planejamento> repository,
        IRepository<Acao> acaoRepository,
        IRepository<AcaoHis> acaoHisRepository,
        IRepository<PlanejamentoHis> planejamentoHisRepository,
        IRepository<PlanejamentoJustificativa> planejamentoJustificativaRepository,
        IRepository<SituacaoPlanejamento> situacaoPlanejamentoRepository,
        IRepository<TipoAcao> tipoAcaoRepository,
        IRepository<TipoFatorSwot> tipoFatorSwotRepository,
        IRepository<TalhaoCultura> talhaoCulturaRepository,
        IRepository<UnidadeMedida> unidadeMedidaRepository)
    {
        _repository = repository;
        _acaoRepository = acaoRepository;
        _acaoHisRepository = acaoHisRepository;
        _planejamentoHisRepository = planejamentoHisRepository;
        _planejamentoJustificativaRepository = planejamentoJustificativaRepository;
        _situacaoPlanejamentoRepository = situacaoPlanejamentoRepository;
        _tipoAcaoRepository = tipoAcaoRepository;
        _tipoFatorSwotRepository = tipoFatorSwotRepository;
        _talhaoCulturaRepository = talhaoCulturaRepository;
        _unidadeMedidaRepository = unidadeMedidaRepository;
    }

    /// <summary>
    /// Returns every Acao that the repository's GetAll yields, mapped one-to-one to AcaoReturnDto;
    /// no filter is applied here.
    /// </summary>
    public async Task<List<AcaoReturnDto>> GetAllAcao()
    {
        var entities = await _acaoRepository.GetAll();
        var model = entities.Adapt<List<AcaoReturnDto>>();
        return model;
    }

    public async Task<List<AcaoHisReturnDto>> GetAllAcaoHis()
    {
        var entities = await _acaoHisRepository.GetAll();
        var model = entities.Adapt<List<AcaoHisReturnDto>>();
        return model;
    }

    /// <summary>
    /// idPropriedade is a PropriedadeTecnico RowId, not a property key; the matching row supplies
    /// CodPropriedade and CodAtividade. An unknown id yields an empty list rather than an error.
    /// </summary>
    public async Task<List<PlanejamentoReturnDto>> GetAllPlanejamento(Guid idPropriedade)
    {
        var propriedadeTecnico = await _repository.Context.Set<PropriedadeTecnico>().AsNoTracking()
            .Include(x => x.CodPropriedadeNavigation)
            .FirstOrDefaultAsync(x => x.RowId == idPropriedade);

        if (propriedadeTecnico == null)
        {
            return new List<PlanejamentoReturnDto>();
        }

        // Loads the property's plans that have no exclusion date, newest start date first, with
        // TalhaoCultura, its culture and Meta included. Meta must be loaded because
        // AtualizaPlanejamentoSituacao checks each plan's metas for a missing safra. The entities
        // are untracked, so that helper has to attach its changes explicitly.
        var entities = await _repository.Entity.AsNoTracking()
            .Include(i => i.CodTalhaoCulturaNavigation)
            .ThenInclude(ti => ti.CodCulturaNavigation)
            .Include(m => m.Meta)
            .Where(w => w.CodPropriedade == propriedadeTecnico.CodPropriedade && w.DatExclusao == null)
            .OrderByDescending(o => o.DatInicial)
            .ToListAsync();

        // When the property's activity equals this fixed GUID, situations are returned as stored
        // and nothing is written. For every other activity the situation pass runs first, and
        // because it mutates the same objects, the DTOs already show any updated situation.
        if (propriedadeTecnico.CodAtividade != new Guid("7459BD73-9889-415F-BF8B-C668F2EC6040"))
        {
            await AtualizaPlanejamentoSituacao(entities);
        }

        return entities.Adapt<List<PlanejamentoReturnDto>>();
    }

    /// <summary>
    /// Walks the loaded plans and sets a fixed target situation on each one whose end date is at
    /// least 60 days old, unless the plan already has that situation or is exempt. Changed entries
    /// are attached as Modified and saved in one call inside a transaction, so either all updates
    /// land or none do.
    /// </summary>
    private async Task AtualizaPlanejamentoSituacao(List<Planejamento> entities)
    {
        using IDbContextTransaction transaction = await _repository.Context.Database.BeginTransactionAsync();

        try
        {
            foreach (var entity in entities)
            {
                // A plan whose activity is one of these four GUIDs counts as the producer's own
                // activity. Only for those plans does a meta without CodSafra block the automatic
                // situation change below.
                var eAtividadeDoProprioProdutor =
                    entity.CodAtividade == new Guid("59050F95-F198-4457-AA12-99C8C5B4C7FC")
                    || entity.CodAtividade == new Guid("6E3A76A8-FE41-4455-9567-9A35C2B73684")
                    || entity.CodAtividade == new Guid("E727A936-B52C-45FD-801D-63EBE06AF55F")
                    || entity.CodAtividade == new Guid("250D99DF-E2BB-4FF5-BB50-E4D6D6FCA163");

                var temIndicadorSemSafra = eAtividadeDoProprioProdutor
                    && entity.Meta.Any(w => !w.CodSafra.HasValue);

                // Counts whole days between today and the end date, both taken at midnight. A null
                // end date falls back to DateTime.MinValue, which gives a very large count, so a
                // plan without an end date always passes the 60-day test. Example: an end date 60
                // days ago qualifies; one 59 days ago does not.
                var dias = (DateTime.Today - (entity.DatFinal ?? DateTime.MinValue).Date).Days;

                if (dias >= 60)
                {
                    // Plans already in the target situation are skipped and not marked Modified,
                    // so SaveChanges only issues updates for real changes.
                    if (entity.CodSituacaoPlanejamento != new Guid("BDA033BC-B4A5-4A06-83FD-3BBCC77E6B3F") && !temIndicadorSemSafra)
                    {
                        entity.CodSituacaoPlanejamento = new Guid("BDA033BC-B4A5-4A06-83FD-3BBCC77E6B3F");
                        _repository.Context.Entry(entity).State = EntityState.Modified;
                    }
                }

            }

            // Runs even when no plan changed; in that case the commit writes nothing.
            _repository.Context.SaveChanges();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            // Undoes any updates already sent by SaveChanges. The rethrown Exception keeps only
            // the message, without the original exception type or stack trace.
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
    }

    public async Task<List<PlanejamentoHisReturnDto>> GetAllPlanejamentoHis()
    {
        var entities = await _planejamentoHisRepository.GetAll();
        return entities.Adapt<List<PlanejamentoHisReturnDto>>();
    }

    public async Task<List<PlanejamentoJustificativaReturnDto>> GetAllPlanejamentoJustificativa()
    {
        var entities = await _planejamentoJustificativaRepository.GetAll();
        return entities.Adapt<List<PlanejamentoJustificativaReturnDto>>();
    }

    public async Task<List<SituacaoPlanejamentoReturnDto>> GetAllSituacaoPlanejamento()
    {
        var entities = await _situacaoPlanejamentoRepository.GetAll();
        return entities.Adapt<List<SituacaoPlanejamentoReturnDto>>();
    }

    /// <summary>
    /// Returns the history rows of plan id that belong to the property behind the
    /// PropriedadeTecnico RowId idPropriedade, newest start first. An unknown idPropriedade gives
    /// an empty list.
    /// </summary>
    public async Task<List<PlanejamentoHisReturnDto>> GetByPlanejamentoHis(Guid id, Guid idPropriedade)
    {
        var propriedadeTecnico = await _repository.Context.Set<PropriedadeTecnico>().AsNoTracking()
            .Include(x => x.CodPropriedadeNavigation)
            .FirstOrDefaultAsync(x => x.RowId == idPropriedade);

        if (propriedadeTecnico == null)
        {
            return new List<PlanejamentoHisReturnDto>();
        }

        var entities = await _planejamentoHisRepository.Entity.AsNoTracking()
            .Where(w => w.CodPropriedade == propriedadeTecnico.CodPropriedade && w.CodPlanejamento == id)
            .OrderByDescending(o => o.DatInicial)
            .ToListAsync();

        // Drops the time of day from each start date before mapping. The rows are untracked, so
        // the truncation only shapes the returned DTOs and is never saved.
        entities.ForEach(x => x.DatInicial = x.DatInicial?.Date);

        return entities.Adapt<List<PlanejamentoHisReturnDto>>();
    }

    public async Task<AcaoReturnDto> GetByIdAcao(Guid id)
    {
        var entity = await _acaoRepository.GetById(id);
        var model = entity.Adapt<AcaoReturnDto>();
        return model;
    }

    public async Task<AcaoHisReturnDto> GetByIdAcaoHis(Guid id)
    {
        var entity = await _acaoHisRepository.GetById(id);
        var model = entity.Adapt<AcaoHisReturnDto>();
        return model;
    }

    /// <summary>
    /// Fetches one non-deleted plan by RowId together with its talhão culture (and that culture and
    /// talhão), producer, technician, project, property, situation and activity. Loading these lets
    /// the DTO show their data without further queries. A soft-deleted or unknown id finds no row.
    /// </summary>
    public async Task<PlanejamentoReturnDto> GetByIdPlanejamento(Guid id)
    {
        var entity = await _repository.Entity.AsNoTracking()
            .Where(x => x.DatExclusao == null)
            .Include(x => x.CodTalhaoCulturaNavigation)
            .ThenInclude(ti => ti.CodCulturaNavigation)
            .Include(i => i.CodTalhaoCulturaNavigation.CodTalhaoNavigation)
            .Include(x => x.CodProdutorNavigation)
            .Include(x => x.CodTecnicoNavigation)
            .Include(x => x.CodProjetoNavigation)
            .Include(x => x.CodPropriedadeNavigation)
            .Include(x => x.CodSituacaoPlanejamentoNavigation)
            .Include(x => x.CodAtividadeNavigation)
            .FirstOrDefaultAsync(x => x.RowId == id);

        // A missing total cost on the talhão culture is shown as 0. The entity is untracked, so
        // this substitution reaches only the returned DTO, never the database. The null checks run
        // in this order so that a missing plan or a missing talhão culture does not throw.
        if (entity != null && entity.CodTalhaoCulturaNavigation != null && entity.CodTalhaoCulturaNavigation.VlrCustoTotal == null) entity.CodTalhaoCulturaNavigation.VlrCustoTotal = 0;

        var model = entity.Adapt<PlanejamentoReturnDto>();
        return model;
    }

    public async Task<PlanejamentoHisReturnDto> GetByIdPlanejamentoHis(Guid id)
    {
        var entity = await _planejamentoHisRepository.GetById(id);
        var model = entity.Adapt<PlanejamentoHisReturnDto>();
        return model;
    }

    public async Task<PlanejamentoJustificativaReturnDto> GetByIdPlanejamentoJustificativa(Guid id)
    {
        // Skips rows that have an exclusion date and includes the parent plan for the DTO.
        var entity = await _planejamentoJustificativaRepository.Entity
            .AsNoTracking().Where(x => x.DatExclusao == null)
            .Include(x => x.CodPlanejamentoNavigation)
            .FirstOrDefaultAsync(x => x.RowId == id);

        var model = entity.Adapt<PlanejamentoJustificativaReturnDto>();
        return model;
    }

    public async Task<SituacaoPlanejamentoReturnDto> GetByIdSituacaoPlanejamento(Guid id)
    {
        var entity = await _situacaoPlanejamentoRepository.GetById(id);
        var model = entity.Adapt<SituacaoPlanejamentoReturnDto>();
        return model;
    }

    public async Task<TipoAcaoReturnDto> GetByIdTipoAcao(Guid id)
    {
        // Applies the same soft-delete filter and includes the owning property navigation for the
        // DTO.
        var entity = await _tipoAcaoRepository.Entity.AsNoTracking().Where(x => x.DatExclusao == null)
            .Include(x => x.CodPropriedadeNavigation)
            .FirstOrDefaultAsync(x => x.RowId == id);

        var model = entity.Adapt<TipoAcaoReturnDto>();
        return model;
    }

    public async Task<TipoFatorSwotReturnDto> GetByIdTipoFatorSwot(Guid id)
    {
        var entity = await _tipoFatorSwotRepository.GetById(id);
        var model = entity.Adapt<TipoFatorSwotReturnDto>();
        return model;
    }

    /// <summary>
    /// Lists non-deleted action types whose CodPropriedade equals the value GetPropriedadeTecnicoId
    /// returns for idPropriedade. CreateTipoAcao stamps new types through a call of the same name.
    /// </summary>
    public async Task<List<TipoAcaoReturnDto>> GetAllTipoAcao(Guid idPropriedade)
    {
        var propriedadeTecnicoId = await _tipoAcaoRepository.GetPropriedadeTecnicoId(idPropriedade);
        var entities = await _tipoAcaoRepository.Entity.AsNoTracking()
            .Where(x => x.CodPropriedade == propriedadeTecnicoId && x.DatExclusao == null).ToListAsync();

        var model = entities.Adapt<List<TipoAcaoReturnDto>>();
        return model;
    }

    public async Task<List<TipoFatorSwotReturnDto>> GetAllTipoFatorSwot()
    {
        var entities = await _tipoFatorSwotRepository.GetAll();
        var model = entities.Adapt<List<TipoFatorSwotReturnDto>>();
        return model;
    }

    /// <summary>
    /// Builds a plan from the request, then overwrites four owner fields (producer, property,
    /// activity, project) from the PropriedadeTecnico row whose RowId is idPropriedadeTecnico. If
    /// no row matches, those four fields stay null and the plan is still inserted. The technician
    /// comes from request.User, and every new plan starts in the same fixed situation.
    /// </summary>
    public async Task<Guid> Create(PlanejamentoRequest request, Guid idPropriedadeTecnico)
    {
        var entity = request.Adapt<Planejamento>();

        var propriedadeTecnico = await _repository.Context.Set<PropriedadeTecnico>()
            .FirstOrDefaultAsync(w => w.RowId == idPropriedadeTecnico);

        entity.CodTecnico = request.User;
        entity.CodProdutor = propriedadeTecnico?.CodProdutor;
        entity.CodPropriedade = propriedadeTecnico?.CodPropriedade;
        entity.CodAtividade = propriedadeTecnico?.CodAtividade;
        entity.CodProjeto = propriedadeTecnico?.CodProjeto;
        entity.CodSituacaoPlanejamento = new Guid("867d8f7f-2c05-463f-ac21-ecfac4da5e09");

        using IDbContextTransaction transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            await _repository.Context.AddAsync(entity);
            await _repository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        // Read after the save, so it reflects any key value set during the insert.
        return entity.RowId;
    }

    /// <summary>
    /// Removes a plan in one of two ways, depending on its situation, and returns true on success.
    /// An unknown id throws inside the try, so after the rollback the caller gets a plain Exception
    /// with the not-found message.
    /// </summary>
    public async Task<bool> Delete(Guid id, Guid userId)
    {
        using IDbContextTransaction transaction = await _repository.Context.Database.BeginTransactionAsync();

        var entity = await _repository.Entity.AsNoTracking()
            .FirstOrDefaultAsync(w => w.RowId == id);

        try
        {
            if (entity == null) throw new Exception("Planejamento não encontrado");

            // A plan that is not ABERTO is not excluded here. It moves to SOLICITADA_EXCLUSAO and
            // is stamped with the altering user and time, and the row stays active. Only an ABERTO
            // plan is soft-deleted, by setting the exclusion user and time and Ativo false; the
            // row stays in the table either way.
            if (entity.CodSituacaoPlanejamento != SituacaoPlanejamento.ABERTO)
            {
                entity.CodUsuarioAlteracao = userId;
                entity.DatAlteracao = BrasiliaTime.Now;
                entity.CodSituacaoPlanejamento = SituacaoPlanejamento.SOLICITADA_EXCLUSAO;
            }
            else
            {
                entity.CodUsuarioExclusao = userId;
                entity.DatExclusao = BrasiliaTime.Now;
                entity.Ativo = false;
            }

            // The entity was loaded untracked, so Update attaches it and marks every column
            // modified. This writes back all loaded values together with the changes above.
            _repository.Context.Update(entity);
            await _repository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
            return true;
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// Overwrites a plan's editable fields from dto. Returns false without writing when the route
    /// id differs from dto.RowId or no plan matches. Those early returns leave the transaction
    /// uncommitted, and disposing it at method exit rolls it back. Unlike in Delete, the entity is
    /// tracked here.
    /// </summary>
    public async Task<bool> Update(Guid id, UpdatePlanejamentoDto dto)
    {
        using IDbContextTransaction transaction = await _repository.Context.Database.BeginTransactionAsync();

        try
        {
            if (id != dto.RowId)
            {
                return false;
            }

            var entity = await _repository.Entity.FirstOrDefaultAsync(x => x.RowId == id);

            if (entity == null)
            {
                return false;
            }

            // Moving into any of these three situations first records a history snapshot. The
            // comparison is done on strings, and interpolating a Guid formats it in lowercase
            // hyphenated form, so the entries must be written in lowercase to match.
            var situaçãoDuplicada = new List<string> {
                "997559a2-cb2e-4ef0-b4bc-12c786ea967b",
                "bda033bc-b4a5-4a06-83fd-3bbcc77e6b3f",
                "55c26b80-ee9b-4217-b1b0-c8a4ad4feb70"
            };
            if (situaçãoDuplicada.Contains($"{dto.COD_SITUACAO_PLANEJAMENTO}"))
            {
                // Must run before the assignments below, so the snapshot captures the values the
                // plan had before this update.
                await GravarHistoricoAlteracao(entity);
            }

            // CodProdutor is not among the copied fields, so the producer set at creation is kept.
            entity.DatInicial = dto.DAT_INICIAL;
            entity.DatFinal = dto.DAT_FINAL;
            entity.CodSituacaoPlanejamento = dto.COD_SITUACAO_PLANEJAMENTO;
            entity.CodAtividade = dto.COD_ATIVIDADE;
            entity.CodPropriedade = dto.COD_PROPRIEDADE;
            entity.CodProjeto = dto.COD_PROJETO;
            entity.CodTecnico = dto.COD_TECNICO;
            entity.CodTalhaoCultura = dto.COD_TALHAO_CULTURA;
            entity.CodUnidadeMedida = dto.CD_UNIDADE_MEDIDA;
            entity.NuAreaCultivada = dto.NU_AREA_CULTIVADA;
            entity.NuProdutividadeEsperada = dto.NU_PRODUTIVIDADE_ESPERADA;
            entity.NuPrecoEstimadoVenda = dto.NU_PRECO_ESTIMADO_VENDA;
            entity.NuCustoTotalMedioHa = dto.NU_CUSTO_TOTAL_MEDIO_HA;
            entity.NuCorrespondeQtdKg = dto.NU_CORRESPONDE_QTD_KG;

            _repository.Context.Update(entity);

            // Called before SaveChanges so that the meta values it marks Modified are written by
            // the same save as the plan and the history rows added above, all committed in one
            // transaction.
            await AfterUpdate(dto);

            _repository.Context.SaveChanges();
            await transaction.CommitAsync();
            return true;
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// Copies the current plan into a new PlanejamentoHis and adds history rows for its metas,
    /// their actions and its SWOT analyses. It only adds entities to the context and saves nothing;
    /// the caller's SaveChanges persists them, which is why Update invokes it inside its
    /// transaction.
    /// </summary>
    private async Task GravarHistoricoAlteracao(Planejamento planejamento)
    {
        try
        {
            // CodPlanejamentoHis takes the plan's CodPlanejamento value, while CodPlanejamento
            // takes its RowId. The meta and SWOT queries below filter on the latter, so they match
            // rows whose CodPlanejamento holds the plan's RowId.
            var planejamentoHis = new PlanejamentoHis
            {
                RowId = Guid.NewGuid(),
                CodPlanejamentoHis = planejamento.CodPlanejamento,
                CodPlanejamento = planejamento.RowId,
                DatInicial = planejamento.DatInicial,
                DatFinal = planejamento.DatFinal,
                CodSituacaoPlanejamento = planejamento.CodSituacaoPlanejamento,
                CodAtividade = planejamento.CodAtividade,
                CodPropriedade = planejamento.CodPropriedade,
                CodProjeto = planejamento.CodProjeto,
                CodTecnico = planejamento.CodTecnico,
                CodProdutor = planejamento.CodProdutor,
                CodTalhaoCultura = planejamento.CodTalhaoCultura,
                CodUnidadeMedida = planejamento.CodUnidadeMedida,
                NuAreaCultivada = planejamento.NuAreaCultivada,
                NuProdutividadeEsperada = planejamento.NuProdutividadeEsperada,
                NuPrecoEstimadoVenda = planejamento.NuPrecoEstimadoVenda,
                NuCustoTotalMedioHa = planejamento.NuCustoTotalMedioHa,
                NuCorrespondeQtdKg = planejamento.NuCorrespondeQtdKg
            };

            await _repository.Context.Set<PlanejamentoHis>().AddAsync(planejamentoHis);

            // Copies every Meta and AnaliseSwot row for the plan, with no filter on exclusion
            // date.
            var metas = await _repository.Context.Set<Meta>()
                .Where(w => w.CodPlanejamento == planejamentoHis.CodPlanejamento)
                .ToListAsync();

            var analiseSwot = await _repository.Context.Set<AnaliseSwot>()
                .Where(w => w.CodPlanejamento == planejamentoHis.CodPlanejamento)
                .ToListAsync();

            foreach (var meta in metas)
            {
                var metaHis = new MetaHis
                {
                    RowId = Guid.NewGuid(),
                    CodPlanejamento = planejamento.RowId,
                    CodPlanejamentoHis = planejamentoHis.RowId,
                    CodMeta = meta.RowId,
                    CodTalhao = meta.CodTalhao,
                    CodIndicador = meta.CodIndicador,
                    CodSafra = meta.CodSafra,
                    VlrAtual = meta.VlrAtual,
                    VlrPlanejado = meta.VlrPlanejado,
                    VlrExecutado = meta.VlrExecutado,
                    DatInicio = meta.DatInicio,
                    DatTermino = meta.DatTermino,
                    DscJustificativa = meta.DscJustificativa
                };

                await _repository.Context.Set<MetaHis>().AddAsync(metaHis);

                var acaos = await _repository.Context.Set<Acao>()
                    .Where(w => w.CodMeta == meta.RowId)
                    .ToListAsync();

                foreach (var acao in acaos)
                {
                    // Action history rows link to the original meta's RowId and carry only the
                    // action type. They hold no reference to the new plan or meta history rows.
                    var acaoHis = new AcaoHis
                    {
                        RowId = Guid.NewGuid(),
                        CodMeta = meta.RowId,
                        CodTipoAcao = acao.CodTipoAcao
                    };

                    await _repository.Context.Set<AcaoHis>().AddAsync(acaoHis);
                }
            }

            foreach (var analise in analiseSwot)
            {
                var analiseSwotHis = new AnaliseSwotHis
                {
                    RowId = Guid.NewGuid(),
                    CodPlanejamento = planejamento.RowId,
                    CodPlanejamentoHis = planejamentoHis.RowId,
                    CodTipoFatorSwot = analise.CodTipoFatorSwot,
                    DscAnaliseSwot = analise.DscAnaliseSwot
                };

                await _repository.Context.Set<AnaliseSwotHis>().AddAsync(analiseSwotHis);
            }
        }
        catch (Exception ex)
        {
            // Rethrows any failure as a plain Exception with the same message; Update's catch then
            // rolls back its transaction.
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// Runs after an update that moves a plan to ENCERRADO, for any activity other than
    /// AGRICULTURA_ANUAL. It fills VlrExecutado of the plan's non-deleted metas from the
    /// EXECUTAR_INDICADORES stored procedure. Changed metas are attached as Modified on
    /// _repository.Context and written by Update's SaveChanges; nothing is saved here.
    /// </summary>
    private async Task AfterUpdate(UpdatePlanejamentoDto model)
    {
        var talhaoCultura = await _talhaoCulturaRepository.Entity.AsNoTracking()
            .Include(i => i.CodTalhaoNavigation)
            .Include(i => i.CodCulturaNavigation)
            .FirstOrDefaultAsync(w =>
                w.RowId == model.COD_TALHAO_CULTURA);

        if (model.COD_SITUACAO_PLANEJAMENTO == SituacaoPlanejamento.ENCERRADO
            && model.COD_ATIVIDADE != Atividade.AGRICULTURA_ANUAL)
        {
            // A PropriedadeTecnico row for the property must exist, since its activity, project
            // and technician feed the procedure parameters. A missing row throws, which fails the
            // whole update.
            var propriedadeTecnico = await _repository.Context.Set<PropriedadeTecnico>()
                .AsNoTracking()
                .FirstOrDefaultAsync(x => x.CodPropriedade == model.COD_PROPRIEDADE);

            // Loaded untracked, with their indicator, so a meta is written only once it is
            // explicitly attached as Modified below.
            var encerrados = await _repository.Context.Set<Meta>()
                .AsNoTracking()
                .Where(w => w.CodPlanejamento == model.RowId && w.DatExclusao == null)
                .Include(i => i.CodIndicadorNavigation)
                .ToListAsync();

            // COD_PROPRIEDADE, DAT_INICIAL and DAT_FINAL in the dto must be non-null, because
            // .Value throws on null. The procedure receives years and months split out of the two
            // dates: a start in March of one year and an end in February of the next give
            // MES_INICIO 3, MES_FIM 2 and consecutive years. NU_PERIODOS is fixed at 12 and the
            // flags at 0.
            var parametro = new REL_INDICADORES_PARAM
            {
                COD_ATIVIDADE = propriedadeTecnico.CodAtividade,
                COD_PROJETO = propriedadeTecnico.CodProjeto,
                COD_PROPRIEDADE = model.COD_PROPRIEDADE!.Value,
                COD_USUARIO_TECNICO = propriedadeTecnico.CodUsuarioTecnico,
                DAT_INICIAL = model.DAT_INICIAL!.Value,
                DAT_FINAL = model.DAT_FINAL!.Value,
                FLG_RESGATE = 0,
                MESMA_AMOSTRA = 0,
                NU_PERIODOS = 12,
                NU_INDICADOR = 0
            };

            // Activities outside these four get one procedure call for the whole period. The four
            // listed take the else branch, which makes one call per meta, keyed by safra.
            if (parametro.COD_ATIVIDADE != Atividade.CAFEICULTURA
                && parametro.COD_ATIVIDADE != Atividade.FRUTICULTURA_PERENE
                && parametro.COD_ATIVIDADE != Atividade.PIPERICULTURA
                && parametro.COD_ATIVIDADE != Atividade.CACAUICULTURA)
            {
                IEnumerable<Meta> listEncerrados = encerrados;

                List<REL_INDICADORES_VALORES_1DTO> lstIndicadores = new List<REL_INDICADORES_VALORES_1DTO>();

                try
                {
                    // The project parameter is always sent as DBNull, whatever COD_PROJETO holds.
                    // Any failure of the call is swallowed and leaves lstIndicadores null, so the
                    // loop below keeps every meta unchanged instead of failing the update.
                    lstIndicadores = await this._repository.RawSqlQueryAsync<REL_INDICADORES_VALORES_1DTO>(
                        "EXECUTAR_INDICADORES   @COD_TECNICO, @COD_ATIVIDADE, @COD_PROJETO, @COD_PROPRIEDADE, @ANO_INICIO, @ANO_FIM, @MES_INICIO, @MES_FIM, @FLG_RESGATE, @NU_PERIODOS, @MESMA_AMOSTRA",
                        new[]
                        {
                            new Microsoft.Data.SqlClient.SqlParameter("@COD_TECNICO", parametro.COD_USUARIO_TECNICO),
                            new Microsoft.Data.SqlClient.SqlParameter("@COD_ATIVIDADE", parametro.COD_ATIVIDADE),
                            new Microsoft.Data.SqlClient.SqlParameter("@COD_PROJETO", DBNull.Value),
                            new Microsoft.Data.SqlClient.SqlParameter("@COD_PROPRIEDADE", parametro.COD_PROPRIEDADE),
                            new Microsoft.Data.SqlClient.SqlParameter("@ANO_INICIO", parametro.DAT_INICIAL.Value.Year),
                            new Microsoft.Data.SqlClient.SqlParameter("@ANO_FIM", parametro.DAT_FINAL.Value.Year),
                            new Microsoft.Data.SqlClient.SqlParameter("@MES_INICIO", parametro.DAT_INICIAL.Value.Month),
                            new Microsoft.Data.SqlClient.SqlParameter("@MES_FIM", parametro.DAT_FINAL.Value.Month),
                            new Microsoft.Data.SqlClient.SqlParameter("@FLG_RESGATE",
                                parametro.FLG_RESGATE = 0),
                            new Microsoft.Data.SqlClient.SqlParameter("@NU_PERIODOS", parametro.NU_PERIODOS),
                            new Microsoft.Data.SqlClient.SqlParameter("@MESMA_AMOSTRA", parametro.MESMA_AMOSTRA),
                            new Microsoft.Data.SqlClient.SqlParameter("@COD_INDICADOR", parametro.NU_INDICADOR)
                        });
                }
                catch (Exception)
                {
                    lstIndicadores = null;
                }

                foreach (var encerrado in listEncerrados.ToList())
                {
                    if (lstIndicadores != null)
                    {
                        foreach (var indicador in lstIndicadores)
                        {
                            // A meta takes the VALOR of each result row whose ID equals its
                            // indicator code. If several rows match, the last one wins; metas with
                            // no matching row keep their stored value.
                            if (encerrado.CodIndicadorNavigation.CodIndicador ==
                                indicador.ID)
                            {
                                encerrado.VlrExecutado = indicador.VALOR;
                                _repository.Context.Entry(encerrado).State = EntityState.Modified;
                            }
                        }
                    }
                }
            }
            else
            {
                // For these activities each meta gets its own procedure call scoped to its safra
                // and talhão.
                var listaMetaProprietario =
                    encerrados.ToList();

                foreach (var metaProprietario in listaMetaProprietario)
                {
                    // Metas without CodSafra are skipped and keep their stored value.
                    if (metaProprietario.CodSafra != null)
                    {
                        List<REL_INDICADORES_VALORES_1DTO> lstIndicadores = new List<REL_INDICADORES_VALORES_1DTO>();

                        try
                        {
                            // Adds safra, indicator, old-model and completed-movement parameters
                            // to the call. Inside this branch CodSafra is already non-null, so the
                            // conditional assignment passes it unchanged. FLG_MODELO_ANTIGO is
                            // true exactly when the meta has no talhão. As above, a failure is
                            // swallowed and only leaves this meta unchanged.
                            lstIndicadores = await this._repository.RawSqlQueryAsync<REL_INDICADORES_VALORES_1DTO>(
                                "EXECUTAR_INDICADORES   @COD_TECNICO, @COD_ATIVIDADE, @COD_PROJETO, @COD_PROPRIEDADE, @ANO_INICIO, @ANO_FIM, @MES_INICIO, @MES_FIM, @FLG_RESGATE, @NU_PERIODOS, @MESMA_AMOSTRA, @COD_INDICADOR, @COD_SAFRA, @FLG_MODELO_ANTIGO, @FLG_MOVIMENTACAO_CONCLUIDA",
                                new[]
                                {
                                    new Microsoft.Data.SqlClient.SqlParameter("@COD_TECNICO",
                                        parametro.COD_USUARIO_TECNICO),
                                    new Microsoft.Data.SqlClient.SqlParameter("@COD_ATIVIDADE",
                                        parametro.COD_ATIVIDADE),
                                    new Microsoft.Data.SqlClient.SqlParameter("@COD_PROJETO", DBNull.Value),
                                    new Microsoft.Data.SqlClient.SqlParameter("@COD_PROPRIEDADE",
                                        parametro.COD_PROPRIEDADE),
                                    new Microsoft.Data.SqlClient.SqlParameter("@ANO_INICIO",
                                        parametro.DAT_INICIAL.Value.Year),
                                    new Microsoft.Data.SqlClient.SqlParameter("@ANO_FIM",
                                        parametro.DAT_FINAL.Value.Year),
                                    new Microsoft.Data.SqlClient.SqlParameter("@MES_INICIO",
                                        parametro.DAT_INICIAL.Value.Month),
                                    new Microsoft.Data.SqlClient.SqlParameter("@MES_FIM",
                                        parametro.DAT_FINAL.Value.Month),
                                    new Microsoft.Data.SqlClient.SqlParameter("@FLG_RESGATE",
                                        parametro.FLG_RESGATE = 0),
                                    new Microsoft.Data.SqlClient.SqlParameter("@NU_PERIODOS",
                                        parametro.NU_PERIODOS),
                                    new Microsoft.Data.SqlClient.SqlParameter("@MESMA_AMOSTRA",
                                        parametro.MESMA_AMOSTRA),
                                    new Microsoft.Data.SqlClient.SqlParameter("@COD_INDICADOR",
                                        parametro.NU_INDICADOR),
                                    new Microsoft.Data.SqlClient.SqlParameter("@COD_SAFRA",
                                        metaProprietario.CodSafra =
                                            metaProprietario.CodSafra != null
                                                ? metaProprietario.CodSafra
                                                : Guid.Empty),
                                    new Microsoft.Data.SqlClient.SqlParameter("@FLG_MODELO_ANTIGO",
                                        metaProprietario.CodTalhao == null),
                                    new Microsoft.Data.SqlClient.SqlParameter("@FLG_MOVIMENTACAO_CONCLUIDA", true)
                                });
                        }
                        catch (Exception)
                        {
                            lstIndicadores = null;
                        }

                        // Resets the value before accumulating. Because the meta is untracked,
                        // this zero reaches the database only if some row matches below and the
                        // entry is attached as Modified.
                        metaProprietario.VlrExecutado = 0;
                        if (lstIndicadores != null)
                        {
                            foreach (var indicador in lstIndicadores)
                            {
                                if (metaProprietario.CodIndicadorNavigation.CodIndicador ==
                                    indicador.ID)
                                {
                                    // A meta without a talhão sums VALOR over all rows for its
                                    // indicator, so rows of 10 and 15 give 25. A meta with a
                                    // talhão takes the VALOR of the row whose COD_TALHAO equals
                                    // its own; if several rows match, the last one wins.
                                    if (metaProprietario.CodTalhao == null)
                                    {
                                        metaProprietario.VlrExecutado += indicador.VALOR;
                                        _repository.Context.Entry(metaProprietario).State = EntityState.Modified;
                                    }
                                    else if (metaProprietario.CodTalhao == indicador.COD_TALHAO &&
                                             metaProprietario.CodIndicadorNavigation.CodIndicador ==
                                             indicador.ID)
                                    {
                                        metaProprietario.VlrExecutado =
                                            indicador.VALOR;
                                        _repository.Context.Entry(metaProprietario).State = EntityState.Modified;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Maps the DTO to a new justification and inserts it in a transaction on the justification
    /// repository's context; the new RowId is read after the save.
    /// </summary>
    public async Task<Guid> CreatePlanejamentoJustificativa(PlanejamentoJustificativaReturnDto dto, Guid userId)
    {
        var entity = dto.Adapt<PlanejamentoJustificativa>();

        using IDbContextTransaction transaction = await _planejamentoJustificativaRepository.Context.Database.BeginTransactionAsync();
        try
        {
            await _planejamentoJustificativaRepository.Context.AddAsync(entity);
            await _planejamentoJustificativaRepository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        return entity.RowId;
    }

    /// <summary>
    /// Creates an action type owned by the value GetPropriedadeTecnicoId returns for idPropriedade
    /// and inserts it through the plan repository's context. Returns a DTO built field by field
    /// from the saved entity rather than through Mapster.
    /// </summary>
    public async Task<TipoAcaoReturnDto> CreateTipoAcao(Guid idPropriedade, CreateTipoAcaoDto dto)
    {
        var entity = dto.Adapt<TipoAcao>();
        entity.CodPropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);

        using IDbContextTransaction transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            await _repository.Context.AddAsync(entity);
            await _repository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        return new TipoAcaoReturnDto
        {
            CodPropriedade = entity.CodPropriedade,
            RowId = entity.RowId,
            CodTipoAcao = entity.CodTipoAcao,
            DscTipoAcao = entity.DscTipoAcao
        };
    }

    /// <summary>
    /// Returns every unit of measure from GetAll, mapped to DTOs without filtering.
    /// </summary>
    public async Task<List<UnidadeMedidaReturnDto>> GetUnidadesMedida()
    {
        var entities = await _unidadeMedidaRepository.GetAll();
        return entities.Adapt<List<UnidadeMedidaReturnDto>>();
    }
}
