/*
 * Reads and writes FIP records: intervention areas, the strategies linked to them, polygons with a
 * history trail, recommendations and completed activities. Each entity has its own generic
 * repository, and entities are mapped to DTOs with Mapster. Reads scoped to a property first
 * resolve it with GetPropriedadeTecnico, then keep only rows with that CodPropriedade and a null
 * DatExclusao. Writes build or load an entity, open a transaction on a repository context, save
 * and commit; on failure they roll back and throw a plain Exception carrying only the original
 * message. Map uploads write the raw .kml/.kmz file to a per-user folder, and UploadKml also
 * splits it into polygon rows, each paired with a history row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Enumerators;
using SolvoRa.Domain.Utilities;
using SolvoRa.Application.Dtos.Fip;
using SolvoRa.Application.Requests.Fip;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities.Fip;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System.IO;
using System.Collections.Concurrent;

namespace SolvoRa.Application.Services;
public class FipService : IFipService
{
    /// <summary>
    /// One repository per FIP entity. Queries go through Entity; the write methods use each
    /// repository's Context for transactions, AddAsync, Update and SaveChanges.
    /// </summary>
    private readonly IRepository<FipArea> _fipAreaRepository;
    private readonly IRepository<FipPoligono> _fipPoligonoRepository;
    private readonly IRepository<FipEstrategia> _fipEstrategiaRepository;
    private readonly IRepository<FipHisPoligono> _fipHisPoligonoRepository;
    private readonly IRepository<FipRecomendacao> _fipRecomendacaoRepository;
    private readonly IRepository<FipClassificacao> _fipClassificacaoRepository;
    private readonly IRepository<FipTipoAtividade> _fipTipoAtividadeRepository;
    private readonly IRepository<FipAreaEstrategia> _fipAreaEstrategiaRepository;
    private readonly IRepository<FipGrupoRecomendacao> _fipGrupoRecomendacaoRepository;
    private readonly IRepository<FipStatusRecomendacao> _fipStatusRecomendacaoRepository;
    private readonly IRepository<FipAtividadeRealizada> _fipAtividadeRealizadaRepository;
    private readonly IRepository<FipSubGrupoRecomendacao> _fipSubGrupoRecomendacaoRepository;
    /// <summary>
    /// Used only through GetPropriedadeTecnico, which turns a property id received by a method into
    /// the record whose CodPropriedade scopes area and polygon queries.
    /// </summary>
    private readonly IRepository<SolvoRa.Domain.Entities.Propriedade.Propriedade> _propriedadeRepository;
    /// <summary>
    /// Only stores each injected repository. Nothing is called or checked here, so a null argument
    /// surfaces only when a method first uses that field.
    /// </summary>
    public FipService(IRepository<FipArea> fipAreaRepository,
                      IRepository<FipPoligono> fipPoligonoRepository,
                      IRepository<FipEstrategia> fipEstrategiaRepository,
                      IRepository<FipHisPoligono> fipHisPoligonoRepository,
                      IRepository<FipRecomendacao> fipRecomendacaoRepository,
                      IRepository<FipClassificacao> fipClassificacaoRepository,
                      IRepository<FipTipoAtividade> fipTipoAtividadeRepository,
                      IRepository<FipAreaEstrategia> fipAreaEstrategiaRepository,
                      IRepository<FipGrupoRecomendacao> fipGrupoRecomendacaoRepository,
                      IRepository<FipAtividadeRealizada> fipAtividadeRealizadaRepository,
                      IRepository<FipStatusRecomendacao> fipStatusRecomendacaoRepository,
                      IRepository<FipSubGrupoRecomendacao> fipSubGrupoRecomendacaoRepository, IRepository<SolvoRa.Domain.Entities.Propriedade.Propriedade> propriedadeRepository)
    {
        _fipAreaRepository = fipAreaRepository;
        _fipPoligonoRepository = fipPoligonoRepository;
        _fipEstrategiaRepository = fipEstrategiaRepository;
        _fipHisPoligonoRepository = fipHisPoligonoRepository;
        _fipRecomendacaoRepository = fipRecomendacaoRepository;
        _fipClassificacaoRepository = fipClassificacaoRepository;
        _fipTipoAtividadeRepository = fipTipoAtividadeRepository;
        _fipAreaEstrategiaRepository = fipAreaEstrategiaRepository;
        _fipGrupoRecomendacaoRepository = fipGrupoRecomendacaoRepository;
        _fipStatusRecomendacaoRepository = fipStatusRecomendacaoRepository;
        _fipAtividadeRealizadaRepository = fipAtividadeRealizadaRepository;
        _fipSubGrupoRecomendacaoRepository = fipSubGrupoRecomendacaoRepository;
        _propriedadeRepository = propriedadeRepository;
    }

    /// <summary>
    /// Lists a property's non-deleted areas for a drop-down, each with its classification text and
    /// its strategy links in two lists. Strategies whose own CodEstrategiaPai is null go to
    /// EstrategiaRecomposicao; those with a parent go to TecnicaRecomposicao.
    /// </summary>
    public async Task<List<FipAreaDropDownReturnDto>> GetAllFipArea(Guid idPropriedade)
    {
        // propriedadeTecnico is dereferenced in the query without a check, so an id that yields no
        // record fails before any area is read.
        var propriedadeTecnico = await _propriedadeRepository.GetPropriedadeTecnico(idPropriedade);

        // AsNoTracking because the rows are only mapped to DTOs. The Include calls load the
        // classification and property navigations for the Adapt below.
        var response = await _fipAreaRepository.Entity.AsNoTracking()
                                                           .Where(x => x.DatExclusao == null && x.CodPropriedade == propriedadeTecnico.CodPropriedade)
                                                           .Include(x => x.CodClassificacaoNavigation)
                                                           .Include(x => x.CodPropriedadeNavigation)
                                                           .ToListAsync();

        var retorno = response.Adapt<List<FipAreaDropDownReturnDto>>();
        // Each area costs three more queries: its classification and the two strategy queries. A
        // property with 10 areas therefore runs 30 queries after the area list.
        foreach (var item in retorno)
        {
            // The GetById result is used without a null check, so an area whose
            // CodFipClassificacao matches no row throws here.
            var classificacao = await _fipClassificacaoRepository.GetById(item.CodFipClassificacao);
            item.DscClassificacao = classificacao.DscClassificacao;

            // Top-level strategies: the CodEstrategiaPai == null test runs in the database, and
            // Select returns the linked strategy entities instead of the link rows.
            var instrucoesPai = await _fipAreaEstrategiaRepository.Entity.AsNoTracking().Where(x => x.CodFipArea == item.RowId && x.CodEstrategiaNavigation.CodEstrategiaPai == null)
                .Include(x => x.CodEstrategiaNavigation)
                .Select(x => x.CodEstrategiaNavigation).ToListAsync();
            item.EstrategiaRecomposicao = new List<FipEstrategiaDto>();
            foreach (var inst in instrucoesPai)
            {
                // Four strategy fields are copied by hand into the uppercase-named DTO rather than
                // through Adapt.
                var estrategia = new FipEstrategiaDto
                {
                    COD_CLASSIFICACAO_GUID = inst.CodClassificacao,
                    COD_ESTRATEGIA = inst.CodFipEstrategia,
                    COD_ESTRATEGIA_PAI_GUID = inst.CodEstrategiaPai,
                    DSC_ESTRATEGIA = inst.DscEstrategia
                };
                item.EstrategiaRecomposicao.Add(estrategia);
            }

            // Strategies that have a parent and are linked to the same area; they fill the
            // separate technique list.
            var instrucoesFilho = await _fipAreaEstrategiaRepository.Entity.AsNoTracking().Where(x => x.CodFipArea == item.RowId && x.CodEstrategiaNavigation.CodEstrategiaPai != null)
                .Include(x => x.CodEstrategiaNavigation)
                .Select(x => x.CodEstrategiaNavigation).ToListAsync();
            item.TecnicaRecomposicao = new List<FipEstrategiaDto>();
            foreach (var inst in instrucoesFilho)
            {
                var estrategia = new FipEstrategiaDto
                {
                    COD_CLASSIFICACAO_GUID = inst.CodClassificacao,
                    COD_ESTRATEGIA = inst.CodFipEstrategia,
                    COD_ESTRATEGIA_PAI_GUID = inst.CodEstrategiaPai,
                    DSC_ESTRATEGIA = inst.DscEstrategia
                };
                item.TecnicaRecomposicao.Add(estrategia);
            }
        }

        return retorno.Adapt<List<FipAreaDropDownReturnDto>>();
    }
    /// <summary>
    /// Updates an area's name and size, then replaces its whole set of strategy links with the ids
    /// in the request. Returns false when the route id and the body id differ or the area does not
    /// exist, and true otherwise.
    /// </summary>
    public async Task<bool> Update(Guid id, FipAreaRequest request)
    {
        if (id != request.RowId)
        {
            return false;
        }

        // Loaded with tracking; the explicit Update below still marks every column as modified.
        var entity = await _fipAreaRepository.Entity.FirstOrDefaultAsync(x => x.RowId == id);
        if (entity == null)
        {
            return false;
        }
        // A null NuArea is stored as 0. Classification, area type and property are left unchanged.
        entity.NuArea = request.NuArea == null ? 0 : request.NuArea.Value;
        entity.NmArea = request.NmArea;



        // The area change is committed in its own transaction before the links are touched, so a
        // failure while replacing links leaves the new name and size saved.
        using (var transaction = await _fipAreaRepository.Context.Database.BeginTransactionAsync())
        {
            try
            {
                _fipAreaRepository.Context.Update(entity);
                _fipAreaRepository.Context.SaveChanges();

                await transaction.CommitAsync();
            }
            catch (Exception erro)
            {
                await transaction.RollbackAsync();
                throw new Exception(erro.Message);
            }
        }

        using (var transactionEstrategias = await _fipAreaEstrategiaRepository.Context.Database.BeginTransactionAsync())
        {
            try
            {
                // Every existing link of the area is removed and saved, then the request lists are
                // added again, so a null or empty list leaves the area with no links of that kind.
                // Example: links {A, B} and a request strategy list [B, C] end as rows for B and
                // C, with B under a new RowId.
                var estrategias = await _fipAreaEstrategiaRepository.Entity.Where(x => x.CodFipArea == id).ToListAsync();
                _fipAreaEstrategiaRepository.Entity.RemoveRange(estrategias);
                await _fipAreaRepository.Context.SaveChangesAsync();

                if (request.EstrategiaRecomposicao != null)
                {
                    // Strategy ids and technique ids are stored the same way. Which kind a link is
                    // can only be told later, from the strategy's parent, as GetAllFipArea does.
                    foreach (var instEstrategia in request.EstrategiaRecomposicao)
                    {
                        var ids = Guid.NewGuid();
                        var areaEstrategia = new FipAreaEstrategia
                        {
                            RowId = ids,
                            CodFipArea = id,
                            CodFipEstrategia = instEstrategia,
                            Ativo = true,
                        };
                        await _fipAreaRepository.Context.AddAsync(areaEstrategia);
                    }
                }

                if (request.TecnicaRecomposicao != null)
                {
                    foreach (var instTecnica in request.TecnicaRecomposicao)
                    {
                        var ids = Guid.NewGuid();
                        var areaEstrategia = new FipAreaEstrategia
                        {
                            RowId = ids,
                            CodFipArea = id,
                            CodFipEstrategia = instTecnica,
                            Ativo = true,
                        };
                        await _fipAreaRepository.Context.AddAsync(areaEstrategia);
                    }
                }

                // One save writes all new links, then the links transaction commits.
                await _fipAreaRepository.Context.SaveChangesAsync();
                await transactionEstrategias.CommitAsync();
            }
            catch (Exception erro)
            {
                await transactionEstrategias.RollbackAsync();
                throw new Exception(erro.Message);
            }
        }

        return true;
    }

    /// <summary>
    /// Creates an area for the property resolved from request.CodPropriedade and links it to the
    /// requested strategies and techniques. Returns the new area's RowId.
    /// </summary>
    public async Task<Guid> Create(FipAreaRequest request)
    {
        var rowId = Guid.NewGuid();

        var propriedadeTecnico = await _propriedadeRepository.GetPropriedadeTecnico(request.CodPropriedade);

        // CodPropriedade.Value throws when the resolved record has no property code. CodTipoArea
        // is a plain cast to FipTipoAreaEnum, which C# does not range-check, and a null NuArea
        // becomes 0.
        var area = new FipArea
        {
            RowId = rowId,
            CodPropriedade = propriedadeTecnico.CodPropriedade.Value,
            CodFipClassificacao = request.CodClassificacao,
            CodTipoArea = (FipTipoAreaEnum)request.CodFipTipoArea,
            NuArea = request.NuArea == null ? 0 : request.NuArea.Value,
            NmArea = request.NmArea,
            Ativo = true
        };

        // The area is committed first so that the link rows added afterwards can reference
        // area.RowId.
        using (var transaction = await _fipAreaRepository.Context.Database.BeginTransactionAsync())
        {
            try
            {
                await _fipAreaRepository.Context.AddAsync(area);
                await _fipAreaRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception erro)
            {
                await transaction.RollbackAsync();
                throw new Exception(erro.Message);
            }
        }

        // Each link is saved and committed in its own transaction. If the third of five links
        // fails, the area and the first two links stay saved and the exception reaches the caller.
        if (request.EstrategiaRecomposicao != null)
        {
            foreach (var item in request.EstrategiaRecomposicao)
            {
                // rowId is reused for each link's id. The area keeps its own id in area.RowId,
                // which is the value returned.
                rowId = Guid.NewGuid();
                var areaEstrategia = new FipAreaEstrategia
                {
                    RowId = rowId,
                    CodFipArea = area.RowId,
                    CodFipEstrategia = item,
                    Ativo = true
                };
                using (var transactionEstrategia = await _fipAreaEstrategiaRepository.Context.Database.BeginTransactionAsync())
                {
                    try
                    {
                        await _fipAreaRepository.Context.AddAsync(areaEstrategia);
                        await _fipAreaRepository.Context.SaveChangesAsync();
                        await transactionEstrategia.CommitAsync();
                    }
                    catch (Exception erro)
                    {
                        await transactionEstrategia.RollbackAsync();
                        throw new Exception(erro.Message);
                    }
                }
            }
        }
        // Techniques follow the same one-transaction-per-row pattern as strategies.
        if (request.TecnicaRecomposicao != null)
        {
            foreach (var item in request.TecnicaRecomposicao)
            {
                rowId = Guid.NewGuid();
                var areaEstrategia = new FipAreaEstrategia
                {
                    RowId = rowId,
                    CodFipArea = area.RowId,
                    CodFipEstrategia = item,
                    Ativo = true
                };
                using (var transactionEstrategia = await _fipAreaEstrategiaRepository.Context.Database.BeginTransactionAsync())
                {
                    try
                    {
                        await _fipAreaRepository.Context.AddAsync(areaEstrategia);
                        await _fipAreaRepository.Context.SaveChangesAsync();
                        await transactionEstrategia.CommitAsync();
                    }
                    catch (Exception erro)
                    {
                        await transactionEstrategia.RollbackAsync();
                        throw new Exception(erro.Message);
                    }
                }
            }
        }
        return area.RowId;
    }
    /// <summary>
    /// These list methods return whatever the repository's GetAll yields, mapped with Adapt. Unlike
    /// the explicit queries further down, they add no DatExclusao filter of their own.
    /// </summary>
    public async Task<List<FipAreaEstrategiaReturnDto>> GetAllFipAreaEstrategia()
    {
        return (await _fipAreaEstrategiaRepository.GetAll()).Adapt<List<FipAreaEstrategiaReturnDto>>();
    }
    public async Task<List<FipAtividadeRealizadaReturnDto>> GetAllFipAtividadeRealizada()
    {
        return (await _fipAtividadeRealizadaRepository.GetAll()).Adapt<List<FipAtividadeRealizadaReturnDto>>();
    }
    public async Task<List<FipClassificacaoReturnDto>> GetAllFipClassificacao()
    {
        return (await _fipClassificacaoRepository.GetAll()).Adapt<List<FipClassificacaoReturnDto>>();
    }
    public async Task<List<FipEstrategiaReturnDto>> GetAllFipEstrategia()
    {
        return (await _fipEstrategiaRepository.GetAll()).Adapt<List<FipEstrategiaReturnDto>>();
    }
    public async Task<List<FipGrupoRecomendacaoReturnDto>> GetAllFipGrupoRecomendacao()
    {
        return (await _fipGrupoRecomendacaoRepository.GetAll()).Adapt<List<FipGrupoRecomendacaoReturnDto>>();
    }
    public async Task<List<FipHisPoligonoReturnDto>> GetAllFipHisPoligono()
    {
        return (await _fipHisPoligonoRepository.GetAll()).Adapt<List<FipHisPoligonoReturnDto>>();
    }
    /// <summary>
    /// Polygons of one property, resolved as in GetAllFipArea, excluding rows whose DatExclusao is
    /// set.
    /// </summary>
    public async Task<List<FipPoligonoReturnDto>> GetAllFipPoligono(Guid idPropriedade)
    {
        var propriedadeTecnico = await _propriedadeRepository.GetPropriedadeTecnico(idPropriedade);

        return (await _fipPoligonoRepository.Entity.AsNoTracking()
                                                   .Where(x => x.DatExclusao == null && x.CodPropriedade == propriedadeTecnico.CodPropriedade)
                                                   .Include(s => s.CodFipAreaNavigation)
                                                   .Include(s => s.CodPropriedadeNavigation)
                                                   .ToListAsync()).Adapt<List<FipPoligonoReturnDto>>();
    }
    public async Task<List<FipRecomendacaoReturnDto>> GetAllFipRecomendacao()
    {
        return (await _fipRecomendacaoRepository.GetAll()).Adapt<List<FipRecomendacaoReturnDto>>();
    }
    public async Task<List<FipStatusRecomendacaoReturnDto>> GetAllFipStatusRecomendacao()
    {
        return (await _fipStatusRecomendacaoRepository.GetAll()).Adapt<List<FipStatusRecomendacaoReturnDto>>();
    }
    public async Task<List<FipSubGrupoRecomendacaoReturnDto>> GetAllFipSubGrupoRecomendacao()
    {
        return (await _fipSubGrupoRecomendacaoRepository.GetAll()).Adapt<List<FipSubGrupoRecomendacaoReturnDto>>();
    }
    /// <summary>
    /// Only non-deleted activity types, each with its classification loaded.
    /// </summary>
    public async Task<List<FipTipoAtividadeReturnDto>> GetAllFipTipoAtividade()
    {
        return (await _fipTipoAtividadeRepository.Entity.AsNoTracking()
                                                        .Where(x => x.DatExclusao == null)
                                                        .Include(s => s.CodClassificacaoNavigation)
                                                        .ToListAsync()).Adapt<List<FipTipoAtividadeReturnDto>>();
    }
    /// <summary>
    /// The DatExclusao filter comes before the id match. For a deleted or unknown id,
    /// FirstOrDefaultAsync yields null and that null is what is passed to Adapt.
    /// </summary>
    public async Task<FipAreaReturnDto> GetByIdFipArea(Guid id)
    {
        return (await _fipAreaRepository.Entity.AsNoTracking()
                                               .Where(x => x.DatExclusao == null)
                                               .Include(s => s.CodClassificacaoNavigation)
                                               .Include(s => s.CodPropriedadeNavigation)
                                               .FirstOrDefaultAsync(x => x.RowId == id)).Adapt<FipAreaReturnDto>();
    }
    public async Task<FipAreaEstrategiaReturnDto> GetByIdFipAreaEstrategia(Guid id)
    {
        return (await _fipAreaEstrategiaRepository.Entity.AsNoTracking()
                                                         .Where(x => x.DatExclusao == null)
                                                         .Include(s => s.CodAreaNavigation)
                                                         .Include(s => s.CodEstrategiaNavigation)

                                                         .FirstOrDefaultAsync(x => x.RowId == id)).Adapt<FipAreaEstrategiaReturnDto>();
    }
    /// <summary>
    /// Filters on CodFipArea, not RowId: it returns every non-deleted activity of the area with
    /// this id, with its area and activity type loaded.
    /// </summary>
    public async Task<List<FipAtividadeRealizadaReturnDto>> GetByIdFipAtividadeRealizada(Guid id)
    {
        return (await _fipAtividadeRealizadaRepository.Entity.AsNoTracking()
                                                     .Where(x => x.DatExclusao == null && x.CodFipArea == id)
                                                     .Include(s => s.CodFipAreaNavigation)
                                                     .Include(s => s.CodTipoAtividadeNavigation).ToListAsync()).Adapt<List<FipAtividadeRealizadaReturnDto>>();
    }
    public async Task<FipClassificacaoReturnDto> GetByIdFipClassificacao(Guid id)
    {
        return (await _fipClassificacaoRepository.GetById(id)).Adapt<FipClassificacaoReturnDto>();
    }
    /// <summary>
    /// Returns every non-deleted strategy whose CodClassificacao equals id, with its classification
    /// and parent strategy loaded.
    /// </summary>
    public async Task<List<FipEstrategiaReturnDto>> GetByIdFipEstrategia(Guid id)
    {
        return (await _fipEstrategiaRepository.Entity.AsNoTracking()
                                               .Where(x => x.DatExclusao == null && x.CodClassificacao == id)
                                               .Include(s => s.CodClassificacaoNavigation)
                                               .Include(s => s.CodEstrategiaPaiNavigation)
                                              .ToListAsync()).Adapt<List<FipEstrategiaReturnDto>>();

    }
    public async Task<FipGrupoRecomendacaoReturnDto> GetByIdFipGrupoRecomendacao(Guid id)
    {
        return (await _fipGrupoRecomendacaoRepository.GetById(id)).Adapt<FipGrupoRecomendacaoReturnDto>();
    }
    public async Task<FipHisPoligonoReturnDto> GetByIdFipHisPoligono(Guid id)
    {
        return (await _fipHisPoligonoRepository.Entity.AsNoTracking()
                                                      .Where(x => x.DatExclusao == null)
                                                      .Include(s => s.CodFipAreaNavigation)
                                                      .Include(s => s.CodFipPoligonoNavigation)
                                                      .Include(s => s.CodPropriedadeNavigation)

                                                      .FirstOrDefaultAsync(x => x.RowId == id)).Adapt<FipHisPoligonoReturnDto>();
    }
    public async Task<FipPoligonoReturnDto> GetByIdFipPoligono(Guid id)
    {
        return (await _fipPoligonoRepository.Entity.AsNoTracking()
                                                   .Where(x => x.DatExclusao == null)
                                                   .Include(s => s.CodFipAreaNavigation)
                                                   .Include(s => s.CodPropriedadeNavigation)

                                                   .FirstOrDefaultAsync(x => x.RowId == id)).Adapt<FipPoligonoReturnDto>();
    }
    /// <summary>
    /// Loads the recommendation with its area, status and subgroup navigations for mapping; a
    /// deleted or unknown id passes null to Adapt.
    /// </summary>
    public async Task<FipRecomendacaoReturnDto> GetByIdFipRecomendacao(Guid id)
    {
        return (await _fipRecomendacaoRepository.Entity.AsNoTracking()
                                                       .Where(x => x.DatExclusao == null)
                                                       .Include(s => s.CodAreaNavigation)
                                                       .Include(s => s.CodStatusNavigation)
                                                       .Include(s => s.CodSubgrupoRecomendacaoNavigation)
                                                       .FirstOrDefaultAsync(x => x.RowId == id)).Adapt<FipRecomendacaoReturnDto>();
    }

    /// <summary>
    /// Loads the bare entity, without tracking and without navigations, so SaveFipRecomendacao can
    /// change it and attach it with Update.
    /// </summary>
    private async Task<FipRecomendacao> GetEntityByIdFipRecomendacao(Guid id)
    {
        return await _fipRecomendacaoRepository.Entity.AsNoTracking()
                                                       .Where(x => x.DatExclusao == null)
                                                       .FirstOrDefaultAsync(x => x.RowId == id);
    }
    /// <summary>
    /// Updates an existing recommendation, turning the request's numeric status, area and subgroup
    /// codes into the RowIds of matching rows. If id matches no non-deleted recommendation,
    /// fipRecomendacao is null and the first assignment below throws.
    /// </summary>
    public async Task<Guid> SaveFipRecomendacao(Guid id, Guid user, Guid propriedade, FipRecomendacaoDto request)
    {
        var fipRecomendacao = await GetEntityByIdFipRecomendacao(id);
        var status = await GetAllFipStatusRecomendacao();
        // The status is found in the full status list by its code. A code with no match makes
        // FirstOrDefault return null, and reading RowId then throws.
        var codFipStatusRecomendacao = status.FirstOrDefault(a => a.CodFipStatusRecomendacao == request.COD_STATUS).RowId;

        // Area codes are searched only among the areas of the given property, through
        // GetAllFipArea with all its per-area queries, so an area of another property cannot
        // match.
        var areas = await GetAllFipArea(propriedade);
        var codFipArea = areas.FirstOrDefault(a => a.CodArea == request.COD_AREA).RowId;

        var subgrupos = await GetAllFipSubGrupoRecomendacao();
        var codSubgrupo = subgrupos.FirstOrDefault(a => a.CodFipSubGrupoRecomendacao == request.COD_SUBGRUPO_RECOMENDACAO).RowId;

        // COD_RECOMENDACAO.Value throws InvalidOperationException when the request leaves it null.
        fipRecomendacao.CodFipRecomendacao = request.COD_RECOMENDACAO.Value;
        fipRecomendacao.CodFipStatusRecomendacao = codFipStatusRecomendacao;
        fipRecomendacao.CodFipArea = codFipArea;
        fipRecomendacao.DscRecomendacao = request.DSC_RECOMENDACAO;
        fipRecomendacao.CodFipSubGrupoRecomendacao = codSubgrupo;
        fipRecomendacao.DatRecomendacao = request.DAT_RECOMENDACAO;

        using (var transaction = await _fipRecomendacaoRepository.Context.Database.BeginTransactionAsync())
        {
            try
            {
                // The entity was read with AsNoTracking, so Update attaches it and marks every
                // property as modified. All columns are written, not just the six set above.
                _fipRecomendacaoRepository.Context.Update(fipRecomendacao);
                await _fipRecomendacaoRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception erro)
            {
                await transaction.RollbackAsync();
                throw new Exception(erro.Message);
            }
        }
        return fipRecomendacao.RowId;
    }
    /// <summary>
    /// Returns the first non-deleted recommendation of the given area. No ordering is applied, so
    /// when an area has several, the database decides which one comes first.
    /// </summary>
    public async Task<FipRecomendacaoReturnDto> GetByFipAreaRecomendacao(Guid id)
    {
        return (await _fipRecomendacaoRepository.Entity.AsNoTracking()
                                                       .Where(x => x.DatExclusao == null)
                                                       .Include(s => s.CodAreaNavigation)
                                                       .Include(s => s.CodStatusNavigation)
                                                       .Include(s => s.CodSubgrupoRecomendacaoNavigation)
                                                       .FirstOrDefaultAsync(x => x.CodFipArea == id)).Adapt<FipRecomendacaoReturnDto>();
    }
    public async Task<FipStatusRecomendacaoReturnDto> GetByIdFipStatusRecomendacao(Guid id)
    {
        return (await _fipStatusRecomendacaoRepository.GetById(id)).Adapt<FipStatusRecomendacaoReturnDto>();
    }
    public async Task<FipSubGrupoRecomendacaoReturnDto> GetByIdFipSubGrupoRecomendacao(Guid id)
    {
        return (await _fipSubGrupoRecomendacaoRepository.Entity.AsNoTracking()
                                               .Where(x => x.DatExclusao == null)
                                               .Include(s => s.CodGrupoNavigation)
                                               .FirstOrDefaultAsync(x => x.RowId == id)).Adapt<FipSubGrupoRecomendacaoReturnDto>();
    }
    public async Task<FipTipoAtividadeReturnDto> GetByIdFipTipoAtividade(Guid id)
    {
        return (await _fipTipoAtividadeRepository.Entity.AsNoTracking()
                                                        .Where(x => x.DatExclusao == null)
                                                        .Include(s => s.CodClassificacaoNavigation)
                                                        .FirstOrDefaultAsync(x => x.RowId == id)).Adapt<FipTipoAtividadeReturnDto>();
    }
    /// <summary>
    /// Creates a polygon from the request's FeatureJson together with its first history row. Both
    /// are saved in one transaction and point at the same area and property.
    /// </summary>
    public async Task<FipPoligonoReturnDto> Create(FipPoligonoRequest request)
    {
        var rowId = Guid.NewGuid();
        var poligono = new FipPoligono
        {
            CodPropriedade = request.CodPropriedade,
            CodFipArea = request.CodFipArea,
            RowId = rowId,
            Ativo = true,
            FeatureJson = request.FeatureJson,
        };

        // The history row copies the polygon's property, area and FeatureJson and points back
        // through CodFipPoligono. Both RowIds are set up front, so it can be built before anything
        // is saved.
        var historico = new FipHisPoligono
        {
            CodPropriedade = poligono.CodPropriedade,
            CodFipArea = poligono.CodFipArea,
            RowId = Guid.NewGuid(),
            Ativo = true,
            CodFipPoligono = poligono.RowId,
            FeatureJson = request.FeatureJson,
        };

        using (var transaction = await _fipPoligonoRepository.Context.Database.BeginTransactionAsync())
        {
            try
            {
                await _fipPoligonoRepository.Context.AddAsync(poligono);
                // The polygon is saved before the history row is added, so the row the history
                // refers to already exists when the history insert runs.
                await _fipPoligonoRepository.Context.SaveChangesAsync();

                await _fipHisPoligonoRepository.Context.AddAsync(historico);
                await _fipPoligonoRepository.Context.SaveChangesAsync();

                await transaction.CommitAsync();
            }
            catch (Exception erro)
            {
                await transaction.RollbackAsync();
                throw new Exception(erro.Message);
            }
        }
        return poligono.Adapt<FipPoligonoReturnDto>();
    }

    /// <summary>
    /// Writes an uploaded .kml or .kmz file to disk and records its stored and original names on
    /// the area whose RowId is request.RowId. Unlike UploadKml, it extracts no polygons.
    /// </summary>
    public async Task<Guid> UploadWebAmbiente(FipArquivoMapaRequest request)
    {
        if (request.Arquivo == null || request.Arquivo.Length == 0)
            throw new ArgumentException("Arquivo não enviado.");

        PathTools pathTools = new PathTools(request.User);

        // The extension check ignores case: "Mapa.KMZ" gives ".kmz" and passes, while
        // "mapa.kml.zip" gives ".zip" and is rejected.
        var extensao = Path.GetExtension(request.Arquivo.FileName).ToLowerInvariant();

        if (extensao != ".kml" && extensao != ".kmz")
            throw new ArgumentException($"Arquivo inválido: {request.Arquivo.FileName}. Apenas arquivos .kml e .kmz são permitidos.");

        using var ms = new MemoryStream();
        await request.Arquivo.CopyToAsync(ms);
        var bytes = ms.ToArray();

        // Files go into a subfolder named after request.User under PathTools'
        // OPEN_LAYERS_PATH_FILES. CreateDirectory does nothing when the folder already exists.
        var destino = Path.Combine(pathTools.OPEN_LAYERS_PATH_FILES, request.User.ToString());
        Directory.CreateDirectory(destino);

        // The stored name is a new Guid plus the lowercased extension, so uploading the same file
        // twice never overwrites the earlier copy. The original name is kept only in the database.
        var nomeArquivo = $"{Guid.NewGuid()}{extensao}";
        await File.WriteAllBytesAsync(Path.Combine(destino, nomeArquivo), bytes);

        // The file is already on disk here. If no area has this RowId, entity is null, the next
        // line throws, and the written file remains.
        var entity = await _fipAreaRepository.Entity.FirstOrDefaultAsync(x => x.RowId == request.RowId);
        entity.NmArquivoNormalizado = nomeArquivo;
        entity.NmArquivoOriginal = request.Arquivo.FileName;
        using (var transaction = await _fipAreaRepository.Context.Database.BeginTransactionAsync())
        {
            try
            {
                _fipAreaRepository.Context.Update(entity);
                _fipAreaRepository.Context.SaveChanges();

                await transaction.CommitAsync();
            }
            catch (Exception erro)
            {
                await transaction.RollbackAsync();
                throw new Exception(erro.Message);
            }
        }
        return entity.RowId;
    }
    /// <summary>
    /// Saves an uploaded map file, splits it into KML pieces with the repository's ExtrairKml, and
    /// stores them as polygons of the property, optionally tied to an area. Returns the id of a
    /// created or updated polygon.
    /// </summary>
    public async Task<Guid> UploadKml(Guid codPropriedade, Guid? codFipArea, FipArquivoMapaRequest request)
    {
        if (request.Arquivo == null || request.Arquivo.Length == 0)
            throw new ArgumentException("Arquivo não enviado.");

        PathTools pathTools = new PathTools(request.User);
        var extensao = Path.GetExtension(request.Arquivo.FileName).ToLowerInvariant();

        if (extensao != ".kml" && extensao != ".kmz")
            throw new ArgumentException($"Arquivo inválido: {request.Arquivo.FileName}. Apenas arquivos .kml e .kmz são permitidos.");

        using var ms = new MemoryStream();
        await request.Arquivo.CopyToAsync(ms);
        var bytes = ms.ToArray();

        var destino = Path.Combine(pathTools.OPEN_LAYERS_PATH_FILES, request.User.ToString());
        Directory.CreateDirectory(destino);

        var nomeArquivo = $"{Guid.NewGuid()}{extensao}";
        await File.WriteAllBytesAsync(Path.Combine(destino, nomeArquivo), bytes);
        var kmls = _fipPoligonoRepository.ExtrairKml(bytes, out var mimeType);

        // Several pieces: all are inserted as new polygons, each with a history row. When an area
        // is given and already has a non-deleted polygon, the import is refused rather than adding
        // more polygons to it.
        if (kmls.Count > 1)
        {
            if (codFipArea.HasValue)
            {
                var existente = await _fipPoligonoRepository.Entity.AsNoTracking()
                    .FirstOrDefaultAsync(w => w.CodFipArea == codFipArea && w.CodFipArea != null && w.DatExclusao == null);

                if (existente != null)
                    throw new InvalidOperationException("Não é possível importar mais de uma poligonal para uma área de intervenção já existente.");
            }

            Guid? ultimoId = null;

            // Pieces are added in reverse order, so ultimoId ends as the id of the first piece in
            // the file. For pieces [A, B, C] the loop adds C, B, A and returns A's id.
            foreach (var kml in kmls.AsEnumerable().Reverse())
            {
                var entity = new FipPoligono
                {
                    CodFipArea = codFipArea,
                    CodPropriedade = codPropriedade,
                    KmlFileData = kml,
                    RowId = Guid.NewGuid(),
                    Ativo = true
                };
                await _fipPoligonoRepository.Context.AddAsync(entity);

                var historico = new FipHisPoligono
                {
                    RowId = Guid.NewGuid(),
                    CodFipArea = codFipArea,
                    CodPropriedade = codPropriedade,
                    KmlFileData = kml,
                    Ativo = true,
                    CodFipPoligono = entity.RowId
                };
                await _fipHisPoligonoRepository.Context.AddAsync(historico);

                ultimoId = entity.RowId;
            }

            // A single SaveChanges writes every polygon and history row together; no explicit
            // transaction is opened on this path.
            await _fipPoligonoRepository.Context.SaveChangesAsync();

            // With more than one piece the loop always sets ultimoId, so the Guid.Empty fallback
            // is not reached here.
            return ultimoId ?? Guid.Empty;
        }
        else if (kmls.Count == 1)
        {
            var kml = kmls.First();

            // Single piece: the area's current non-deleted polygon is loaded with tracking and
            // overwritten in place. When codFipArea is null, the CodFipArea != null condition
            // matches nothing, so a new polygon is always created.
            var anterior = await _fipPoligonoRepository.Entity.FirstOrDefaultAsync(w => w.CodFipArea == codFipArea
                                                                && w.CodFipArea != null && w.DatExclusao == null);

            var entity = anterior ?? new FipPoligono();
            entity.CodPropriedade = codPropriedade;
            entity.CodFipArea = codFipArea;
            entity.KmlFileData = kml;
            entity.Ativo = true;

            // A newly constructed FipPoligono still has the default Guid.Empty RowId; that is how
            // a new row is told apart from a loaded one.
            if (entity.RowId == Guid.Empty)
            {
                entity.RowId = Guid.NewGuid();
                await _fipPoligonoRepository.Context.AddAsync(entity);
            }
            else
            {
                _fipPoligonoRepository.Context.Update(entity);
            }

            // A history row is added on every import, whether the polygon was created or replaced,
            // so the history keeps each uploaded version.
            var historico = new FipHisPoligono
            {
                RowId = Guid.NewGuid(),
                CodFipArea = codFipArea,
                CodPropriedade = entity.CodPropriedade,
                KmlFileData = kml,
                Ativo = true,
                CodFipPoligono = entity.RowId
            };

            await _fipHisPoligonoRepository.Context.AddAsync(historico);
            await _fipPoligonoRepository.Context.SaveChangesAsync();

            return entity.RowId;
        }
        // Reached when extraction returns an empty list; the file written above stays on disk.
        throw new Exception("Nenhum polígono foi extraído do arquivo.");
    }
    /// <summary>
    /// Replaces a polygon's area and KML data, adds a history row holding the new data, and returns
    /// the polygon as a DTO. An unknown id throws InvalidOperationException inside the try.
    /// </summary>
    public async Task<FipPoligonoReturnDto> Update(Guid id, FipPoligonoRequest request)
    {
        using (var transaction = await _fipAtividadeRealizadaRepository.Context.Database.BeginTransactionAsync())
        {
            try
            {
                // Read without tracking and then attached with Update, so every column is written
                // back, including those not taken from the request.
                var fipPoligono = await _fipPoligonoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == id);
                if (fipPoligono == null)
                {
                    throw new InvalidOperationException("FipPoligono não encontrado.");
                }
                fipPoligono.CodFipArea = request.CodFipArea;
                fipPoligono.KmlFileData = request.KmlFileData;
                _fipPoligonoRepository.Context.Update(fipPoligono);

                var historico = new FipHisPoligono
                {
                    RowId = Guid.NewGuid(),
                    CodFipPoligono = fipPoligono.RowId,
                    CodPropriedade = fipPoligono.CodPropriedade,
                    KmlFileData = fipPoligono.KmlFileData,
                };

                _fipPoligonoRepository.Context.Update(fipPoligono);
                await _fipHisPoligonoRepository.Context.AddAsync(historico);
                _fipPoligonoRepository.Context.SaveChanges();
                _fipHisPoligonoRepository.Context.SaveChanges();
                await transaction.CommitAsync();

                return fipPoligono.Adapt<FipPoligonoReturnDto>();
            }
            catch (Exception erro)
            {
                await transaction.RollbackAsync();
                throw new Exception(erro.Message);
            }
        }
    }

    /// <summary>
    /// Creates a completed activity for an area. CodFipAtividadeRealizada is taken from the chosen
    /// activity type's code, so activities of the same type share that code.
    /// </summary>
    public async Task<Guid> Create(FipAtividadesRealizadasRequest request)
    {
        using (var transaction = await _fipAtividadeRealizadaRepository.Context.Database.BeginTransactionAsync())
        {
            try
            {
                var rowId = Guid.NewGuid();

                // The GetById result is not null-checked: an unknown type id throws, and the catch
                // rolls back before rethrowing.
                var tipoAtividade = await _fipTipoAtividadeRepository.GetById(request.CodFipTipoAtividade);

                var atividade = new FipAtividadeRealizada
                {
                    RowId = rowId,
                    CodFipAtividadeRealizada = tipoAtividade.CodFipTipoAtividade,
                    CodFipTipoAtividade = request.CodFipTipoAtividade,
                    CodFipArea = request.CodFipArea,
                    DscObservacao = request.DscObservacao,
                    DatAtividade = request.DatAtividade,
                    Ativo = true
                };

                await _fipAtividadeRealizadaRepository.Context.AddAsync(atividade);
                await _fipAtividadeRealizadaRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();

                return atividade.RowId;
            }
            catch (Exception erro)
            {
                await transaction.RollbackAsync();
                throw new Exception(erro.Message);
            }
        }
    }

    /// <summary>
    /// Changes an activity's type, date and observation; its area is never changed. Returns false
    /// for an id mismatch or an unknown id, and in that case the transaction is disposed without a
    /// commit.
    /// </summary>
    public async Task<bool> Update(Guid id, FipAtividadesRealizadasRequest request)
    {
        using (var transaction = await _fipAtividadeRealizadaRepository.Context.Database.BeginTransactionAsync())
        {
            try
            {
                if (id != request.RowId)
                {
                    return false;
                }

                var entity = await _fipAtividadeRealizadaRepository.Entity.FirstOrDefaultAsync(x => x.RowId == id);
                if (entity == null)
                {
                    return false;
                }

                var tipoAtividade = await _fipTipoAtividadeRepository.GetById(request.CodFipTipoAtividade);

                // Keeps CodFipAtividadeRealizada in step with the new type's code, as Create does.
                entity.CodFipAtividadeRealizada = tipoAtividade.CodFipTipoAtividade;
                entity.CodFipTipoAtividade = request.CodFipTipoAtividade;
                entity.DatAtividade = Convert.ToDateTime(request.DatAtividade);
                entity.DscObservacao = request.DscObservacao;
                _fipAtividadeRealizadaRepository.Context.Update(entity);
                _fipAtividadeRealizadaRepository.Context.SaveChanges();
                await transaction.CommitAsync();

                return true;
            }
            catch (Exception erro)
            {
                await transaction.RollbackAsync();
                throw new Exception(erro.Message);
            }
        }
    }

    /// <summary>
    /// Deletion is delegated to the repository's Delete, which receives the acting user's id; its
    /// true or false result is returned unchanged.
    /// </summary>
    public async Task<bool> DeletePoligono(Guid id, Guid userId)
    {
        return await _fipPoligonoRepository.Delete(id, userId);
    }

    public async Task<bool> DeleteAtividadesRealizadas(Guid id, Guid userId)
    {
        return await _fipAtividadeRealizadaRepository.Delete(id, userId);
    }
}
