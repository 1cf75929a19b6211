/*
 * Stores planning goals (Meta) with their planned actions (Acao) and history snapshots (MetaHis,
 * AcaoHis). Create and UpdateMeta each open a transaction on the Meta repository's context and
 * stage the goal and its action rows. They then call AtualizaHistorico to stage history rows, save
 * and commit, and roll back on any exception. The read methods query a repository and map the
 * entities to return DTOs with Mapster, several of them skipping rows whose DatExclusao is set.
 * Delete is passed straight to the repository.
 */
using System.Linq.Expressions;
using SolvoRa.Application.Dtos.Meta;
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Meta;
using SolvoRa.Domain.Entities.Planejamento;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

/// <summary>
/// Application service behind IMetaService; its only state is the three repositories injected
/// below.
/// </summary>
internal class MetaService : IMetaService
{
    #region Dependency ...
    private readonly IRepository<Meta> _repository;
    private readonly IRepository<MetaHis> _metaHisRepository;
    private readonly IRepository<Acao> _acaoRepository;
    public MetaService(IRepository<Meta> repository,
                       IRepository<MetaHis> metaHisRepository,
                       IRepository<Acao> acaoRepository)
    {
        _repository = repository;
        _metaHisRepository = metaHisRepository;
        _acaoRepository = acaoRepository;
    }
    #endregion

    /// <summary>
    /// Maps the request onto a new Meta and returns its RowId once the transaction commits. A
    /// failure anywhere in the try block, including inside AtualizaHistorico, rolls back and is
    /// rethrown as a plain Exception that carries only the original message.
    /// </summary>
    public async Task<Guid> Create(MetaRequest request)
    {
        var entity = request.Adapt<Meta>();

        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            await _repository.Context.AddAsync(entity);

            if (request.ACOES_PLANEJADAS != null && request.ACOES_PLANEJADAS.Count != 0)
            {
                foreach (var tipoAcao in request.ACOES_PLANEJADAS)
                {
                    // Looks for a live action of this type matched on request.RowId; with no match
                    // a new active Acao linked to entity.RowId is staged, otherwise the found
                    // row's link, type and alteration stamp are set.
                    var acao = await _acaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(w => w.CodMeta == request.RowId && w.CodTipoAcao == tipoAcao && w.DatExclusao == null);
                    if (acao == null)
                    {
                        var acaoTecnico = new Acao()
                        {
                            CodMeta = entity.RowId,
                            CodTipoAcao = tipoAcao,
                            DatInclusao = BrasiliaTime.Now,
                            CodUsuarioInclusao = request.User,
                            Ativo = true,
                            RowId = Guid.NewGuid()
                        };
                        await _acaoRepository.Context.AddAsync(acaoTecnico);
                    }
                    else
                    {
                        acao.CodMeta = entity.RowId;
                        acao.CodTipoAcao = tipoAcao;
                        acao.DatAlteracao = BrasiliaTime.Now;
                        acao.CodUsuarioAlteracao = request.User;
                    }
                }

                // Actions of this Meta whose type is no longer in the request are marked excluded,
                // stamped with the user, set inactive and passed to Update. The query reads stored
                // rows, so actions staged in the loop above are not among them.
                var acoes = await _acaoRepository.Entity.AsNoTracking().Where(w => w.CodMeta == entity.RowId && !request.ACOES_PLANEJADAS.Contains(w.CodTipoAcao)).ToListAsync();
                foreach (var item in acoes)
                {
                    item.DatExclusao = DateTime.Now;
                    item.CodUsuarioExclusao = request.User;
                    item.Ativo = false;
                    _acaoRepository.Context.Update(item);
                }
            }

            // History is staged before SaveChangesAsync and inside the same try, so a failure
            // while building it rolls the whole transaction back.
            await AtualizaHistorico(entity, request);
            await _repository.Context.SaveChangesAsync();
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
    /// Stages a MetaHis copying the Meta's codes, values, dates and justification, stamped with
    /// BrasiliaTime.Now and the Meta's CodUsuarioInclusao; nothing is saved here, the caller saves
    /// and commits. When planned types are given it also stages one AcaoHis per stored live Acao of
    /// this Meta whose type is listed: with types {A, B} and stored live actions A and C, only A
    /// gets a history row. Errors are rethrown with a prefix naming the history update.
    /// </summary>
    private async Task AtualizaHistorico(Meta model, MetaRequest request)
    {
        try
        {
            var metaHis = new MetaHis()
            {
                RowId = Guid.NewGuid(),
                CodMeta = model.RowId,
                CodTalhao = model.CodTalhao,
                CodIndicador = model.CodIndicador,
                CodPlanejamento = model.CodPlanejamento,
                CodSafra = model.CodSafra,
                VlrAtual = model.VlrAtual,
                VlrPlanejado = model.VlrPlanejado,
                VlrExecutado = model.VlrExecutado,
                DatInicio = model.DatInicio,
                DatTermino = model.DatTermino,
                DscJustificativa = model.DscJustificativa,
                DatInclusao = BrasiliaTime.Now,
                CodUsuarioInclusao = model.CodUsuarioInclusao,
                Ativo = true
            };

            await _metaHisRepository.Context.AddAsync(metaHis);

            if (request.ACOES_PLANEJADAS != null && request.ACOES_PLANEJADAS.Count != 0)
            {
                var existentes = await _acaoRepository.Context.Set<Acao>()
                    .Where(w => request.ACOES_PLANEJADAS.Contains(w.CodTipoAcao) && w.CodMeta == model.RowId && w.DatExclusao == null)
                    .ToListAsync();

                if (existentes.Count > 0)
                {
                    foreach (var item in existentes)
                    {
                        var his = new AcaoHis
                        {
                            RowId = Guid.NewGuid(),
                            CodMeta = item.CodMeta,
                            CodTipoAcao = item.CodTipoAcao,
                            CodAcao = item.RowId,
                            FlgExecutado = item.FlgExecutado,
                            DatInclusao = BrasiliaTime.Now,
                            CodUsuarioInclusao = model.CodUsuarioInclusao,
                            Ativo = true
                        };

                        await _acaoRepository.Context.Set<AcaoHis>().AddAsync(his);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw new Exception($"Erro ao atualizar histórico da Meta. {ex.Message}");
        }
    }
    /// <summary>
    /// Passes the id and the acting user to the repository's Delete and returns its result.
    /// </summary>
    public async Task<bool> Delete(Guid id, Guid userId)
    {
        return await _repository.Delete(id, userId);
    }
    public async Task<List<MetaReturnDto>> GetAllMeta()
    {
        var lst = await _repository.GetAll();
        return lst.Adapt<List<MetaReturnDto>>();
    }
    public async Task<List<MetaHisReturnDto>> GetAllMetaHis()
    {
        var lst = await _metaHisRepository.GetAll();
        return lst.Adapt<List<MetaHisReturnDto>>();
    }
    public async Task<MetaReturnDto> GetByIdMeta(Guid id)
    {
        // Only a Meta with no DatExclusao can match, and the CodIndicador, CodSafra, CodTalhao and
        // CodPlanejamento navigations are loaded so the DTO mapping can use them.
        var entity = await _repository.Entity
            .AsNoTracking()
            .Where(x => x.DatExclusao == null)
            .Include(x => x.CodIndicadorNavigation)
            .Include(x => x.CodSafraNavigation)
            .Include(x => x.CodTalhaoNavigation)
            .Include(x => x.CodPlanejamentoNavigation)
            .FirstOrDefaultAsync(x => x.RowId == id);
        return entity.Adapt<MetaReturnDto>();
    }
    public async Task<MetaHisReturnDto> GetByIdMetaHis(Guid id)
    {
        var entity = await _metaHisRepository.GetById(id);
        return entity.Adapt<MetaHisReturnDto>();
    }

    /// <summary>
    /// Returns the live history rows of a planning.
    /// </summary>
    public async Task<List<MetaHisReturnDto>> GetMetaHisPlanejamento(Guid id, Guid idPropriedade)
    {
        var entities = await _metaHisRepository.Entity.Where(x => x.DatExclusao == null && x.CodPlanejamento == id).ToListAsync();

        return entities.Adapt<List<MetaHisReturnDto>>();
    }

    /// <summary>
    /// Returns the current Metas of a planning.
    /// </summary>
    public async Task<List<MetaReturnDto>> GetMetaPlanejamento(Guid id, Guid idPropriedade)
    {
        var itens = await _repository.Entity.Where(x => x.CodPlanejamento == id && x.DatExclusao == null).ToListAsync();

        return itens.Adapt<List<MetaReturnDto>>();
    }
    /// <summary>
    /// Rejects an empty id, or one that differs from dto.RowId, before touching the database. If no
    /// Meta has that id nothing is staged, the transaction ends without a commit and the dto is
    /// still returned; the dto, not the entity, is always the result.
    /// </summary>
    public async Task<UpdateMetaDto> UpdateMeta(Guid id, UpdateMetaDto dto)
    {
        if (id == Guid.Empty || id != dto.RowId)
            throw new Exception("Erro ao alterar Meta.");

        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            var entity = await _repository.GetById(id);

            if (entity != null)
            {
                // A null CodIndicador is stored as Guid.Empty.
                entity.CodIndicador = dto.CodIndicador ?? Guid.Empty;
                entity.CodMeta = dto.CodMeta;
                entity.CodPlanejamento = dto.CodPlanejamento;
                entity.DatTermino = dto.DatTermino;
                entity.DscJustificativa = dto.DscJustificativa;
                entity.VlrAtual = dto.VlrAtual;
                entity.VlrExecutado = dto.VlrExecutado;
                entity.VlrPlanejado = dto.VlrPlanejado;

                // Every live action of this Meta is marked excluded and a fresh Acao is staged for
                // each planned type, so the list replaces the old one instead of merging: stored
                // {A, B} with request {B, C} ends with A and B excluded and new rows for B and C.
                var acoes = await _repository.Context.Set<Acao>().Where(x => x.CodMeta == entity.RowId && x.DatExclusao == null).ToListAsync();
                foreach (var item in acoes)
                {
                    item.DatExclusao = BrasiliaTime.Now;
                    item.CodUsuarioExclusao = dto.User;
                    item.Ativo = false;
                    _repository.Context.Set<Acao>().Update(item);
                }

                if (dto.ACOES_PLANEJADAS != null && dto.ACOES_PLANEJADAS.Count != 0)
                {
                    foreach (var tipoAcao in dto.ACOES_PLANEJADAS)
                    {
                        var acao = new Acao()
                        {
                            CodMeta = entity.RowId,
                            CodTipoAcao = tipoAcao,
                            Ativo = true,
                            RowId = Guid.NewGuid()
                        };
                        await _repository.Context.Set<Acao>().AddAsync(acao);
                    }
                }

                _repository.Entity.Update(entity);

                // The dto is passed where a MetaRequest is expected, and AtualizaHistorico reads
                // ACOES_PLANEJADAS from it.
                await AtualizaHistorico(entity, dto);

                await _repository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        return dto;
    }
}
