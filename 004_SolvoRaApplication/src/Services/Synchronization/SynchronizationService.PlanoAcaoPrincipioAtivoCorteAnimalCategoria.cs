/*
 * Imports the downloaded lists PLANO_ACAO, PLANO_ACAO_STATUS, SITUACAO_PLANEJAMENTO, TIPO_ACAO,
 * TIPO_FATOR_SWOT, PRINCIPIO_ATIVO and CORTE_ANIMAL_CATEGORIA into the local database, one private
 * method per list, as part of the partial SynchronizationService. Each method reads its list from
 * the shared ResultSynchronizationDto and maps it with Mapster to domain entities. It stamps each
 * entity with the shared _dataSyncronization value and upserts it by RowId: a row found by a
 * no-tracking query has its fields overwritten and goes to Update, and otherwise the mapped entity
 * is added. Each table's changes are written by a single SaveChangesAsync. Each method also names
 * its table in infoProgressSync.ItemSinc, pushes progress to every SignalR client before and after
 * the import, and adds the incoming count to the per-table and overall counters.
 */
using Microsoft.AspNetCore.SignalR;
using SolvoRa.Application.Hubs;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Mapster;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Dtos.Synchronization;
using Microsoft.Extensions.Configuration;
using Microsoft.EntityFrameworkCore.Storage;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    #region [ Métodos / Funções ]

    /// <summary>
    /// Upserts action plans. Unlike the other methods here, it first turns the integer codes
    /// CodMetaInt and CodStatusInt into the RowId keys of the matching meta and status rows before
    /// saving.
    /// </summary>
    private async Task PlanoAcao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {

        // Nullable count: null when the DTO or its list is null, so the qtd > 0 test below fails
        // and the counters later add 0 through GetValueOrDefault.
        var qtd = resultSynchronization?.PLANO_ACAO?.Count;

        // ItemSinc doubles as the key into infoSynchronizationDictionary at the end of the method,
        // so it must match the dictionary's key for this table.
        infoProgressSync.ItemSinc = $"PLANO_ACAO";
        // Announces which table is starting before any database work, so clients see the current
        // table even when the list is empty.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        // A lifted comparison with null yields false, so both a missing list and an empty list
        // skip the import entirely.
        if (qtd > 0)
        {

            // Mapster builds new entity instances from the DTO items; these are the instances that
            // get added when no stored row matches.
            var itensEntityApp = resultSynchronization?.PLANO_ACAO.Adapt<ICollection<Domain.Entities.PlanoAcao.PlanoAcao>>();

            if (itensEntityApp is not null)
            {

                foreach (var entity in itensEntityApp)
                {

                    // Stamped before the branch so that newly added rows also carry the shared
                    // synchronization timestamp, not only updated ones.
                    entity.DatSincronizacao = _dataSyncronization;
                    // AsNoTracking returns a detached copy, so nothing is tracked until Update
                    // attaches it below; the query goes to the database and does not see entities
                    // added earlier in this loop.
                    var _entity = await _planoAcaoRepository.Entity.AsNoTracking()
                                                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId );
                    // Looks up the meta by its integer code. Because the query reads the database,
                    // only metas already saved are found; otherwise CodMeta keeps whatever value
                    // the mapping produced.
                    var _metaData = await _metaRepository.Entity
                                                        .AsNoTracking()
                                                        .FirstOrDefaultAsync(x => x.CodMeta == entity.CodMetaInt);
                    if (_metaData is not null)
                    {
                        // Replaces the mapped key with the meta's RowId, the key the stored plan
                        // refers to.
                        entity.CodMeta = _metaData.RowId;
                    }
                    var _planoAcaoStatus = await _planoAcaoStatusRepository.Entity
                                                        .AsNoTracking()
                                                        .FirstOrDefaultAsync(x => x.CodStatus == entity.CodStatusInt);
                    if (_planoAcaoStatus is not null)
                    {
                        // Same translation for the status: CodStatusInt is matched against
                        // CodStatus, and the status's RowId becomes the plan's CodStatus. Statuses
                        // must already be saved, for example by PlanoAcaoStatus, to be found here.
                        entity.CodStatus = _planoAcaoStatus.RowId;
                    }
                    // Existing row: only the fields listed are copied from the incoming entity.
                    // Any other column keeps the value read from the database, although Update
                    // still writes it back.
                    if (_entity is not null)
                    {
                        _entity.CodMeta = entity.CodMeta;
                        _entity.DscOque = entity.DscOque;
                        _entity.DscComo = entity.DscComo;
                        _entity.DatQuando = entity.DatQuando;
                        _entity.DscLocal = entity.DscLocal;
                        _entity.NmResponsavel = entity.NmResponsavel;
                        _entity.VlrEstimado = entity.VlrEstimado;
                        _entity.CodStatus = entity.CodStatus;
                        _entity.DscObservacao = entity.DscObservacao;
                        _entity.CodPlanoAcao = entity.CodPlanoAcao;

                        _entity.DatSincronizacao = _dataSyncronization;
                        // Deletion and alteration dates come from the incoming data, so a deletion
                        // recorded remotely replaces the local value, including with null.
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Update attaches the detached row and marks it Modified. If two incoming
                        // items share a RowId, EF Core ends up with two instances under one key in
                        // the same context and rejects the second.
                        _planoAcaoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // No stored row has this RowId, so the mapped entity is inserted with the
                        // keys resolved above.
                        await _planoAcaoRepository.Context.AddAsync(entity);
                    }

                }

                // One SaveChangesAsync for the whole list: updates and inserts are written
                // together once the loop ends, and a failure here rejects the batch for this
                // table.
                await _planoAcaoRepository.Context.SaveChangesAsync();

            }

        }

        // Counts every incoming item, whether it was updated, inserted or left with unresolved
        // codes. For example, 3 items with 1 already stored give 1 Update, 2 Adds and +3 on both
        // counters.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        // Final broadcasts: the overall progress object first, then the whole per-table dictionary
        // so clients can refresh each table's processed count.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts action-plan statuses. PlanoAcao resolves its CodStatus against these rows, so they
    /// need to be saved before plans referring to them are processed.
    /// </summary>
    private async Task PlanoAcaoStatus(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {

        var qtd = resultSynchronization?.PLANO_ACAO_STATUS?.Count;

        infoProgressSync.ItemSinc = $"PLANO_ACAO_STATUS";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {

            // Same mapping and null handling as in PlanoAcao, but with no key translation because
            // statuses refer to no other table.
            var itensEntityApp = resultSynchronization?.PLANO_ACAO_STATUS.Adapt<ICollection<Domain.Entities.Planejamento.PlanoAcaoStatus>>();

            if (itensEntityApp is not null)
            {

                foreach (var entity in itensEntityApp)
                {

                    entity.DatSincronizacao = _dataSyncronization;
                    // Matching is by RowId; CodStatus is copied as plain data and is not used as
                    // the lookup key here.
                    var _entity = await _planoAcaoStatusRepository.Entity.AsNoTracking()
                                                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId );
                    if (_entity is not null)
                    {
                        _entity.DscStatus = entity.DscStatus;
                        _entity.CodStatus = entity.CodStatus;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // The same duplicate-RowId rule applies: a second item with an already
                        // tracked RowId is rejected by the context.
                        _planoAcaoStatusRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _planoAcaoStatusRepository.Context.AddAsync(entity);
                    }

                }

                // All status changes are written in one SaveChangesAsync after the loop.
                await _planoAcaoStatusRepository.Context.SaveChangesAsync();

            }

        }

        // Adds the full incoming count, with 0 when the list was null, to this table's entry and
        // to the overall total.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts planning situations using the same RowId-based update-or-add flow, copying the
    /// description and code onto stored rows.
    /// </summary>
    private async Task SituacaoPlanejamento(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {

        var qtd = resultSynchronization?.SITUACAO_PLANEJAMENTO?.Count;

        infoProgressSync.ItemSinc = $"SITUACAO_PLANEJAMENTO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {

            var itensEntityApp = resultSynchronization?.SITUACAO_PLANEJAMENTO.Adapt<ICollection<Domain.Entities.Planejamento.SituacaoPlanejamento>>();

            if (itensEntityApp is not null)
            {

                foreach (var entity in itensEntityApp)
                {

                    entity.DatSincronizacao = _dataSyncronization;
                    // The no-tracking lookup returns a detached row that Update attaches below, so
                    // no earlier tracked instance is reused.
                    var _entity = await _situacaoPlanejamentoRepository.Entity.AsNoTracking()
                                                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId );
                    if (_entity is not null)
                    {
                        _entity.DscSituacaoPlanejamento = entity.DscSituacaoPlanejamento;
                        _entity.CodSituacaoPlanejamento = entity.CodSituacaoPlanejamento;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _situacaoPlanejamentoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _situacaoPlanejamentoRepository.Context.AddAsync(entity);
                    }

                }

                // One save per table; rows changed in the loop are not persisted until this call.
                await _situacaoPlanejamentoRepository.Context.SaveChangesAsync();

            }

        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts action types. Besides the description and code, CodPropriedade is copied, so a
    /// stored type is reassigned to whatever property the incoming data names.
    /// </summary>
    private async Task TipoAcao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {

        var qtd = resultSynchronization?.TIPO_ACAO?.Count;

        infoProgressSync.ItemSinc = $"TIPO_ACAO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {

            var itensEntityApp = resultSynchronization?.TIPO_ACAO.Adapt<ICollection<Domain.Entities.Planejamento.TipoAcao>>();

            if (itensEntityApp is not null)
            {

                foreach (var entity in itensEntityApp)
                {

                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _tipoAcaoRepository.Entity.AsNoTracking()
                                                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId );
                    if (_entity is not null)
                    {
                        // CodPropriedade is copied as is, with no lookup or translation like the
                        // ones PlanoAcao performs.
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.DscTipoAcao = entity.DscTipoAcao;
                        _entity.CodTipoAcao = entity.CodTipoAcao;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _tipoAcaoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _tipoAcaoRepository.Context.AddAsync(entity);
                    }

                }

                // Writes all action-type updates and inserts in one call after the loop.
                await _tipoAcaoRepository.Context.SaveChangesAsync();

            }

        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts SWOT factor types by RowId, overwriting the description and code of stored rows and
    /// adding the others.
    /// </summary>
    private async Task TipoFatorSwot(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {

        var qtd = resultSynchronization?.TIPO_FATOR_SWOT?.Count;

        infoProgressSync.ItemSinc = $"TIPO_FATOR_SWOT";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {

            var itensEntityApp = resultSynchronization?.TIPO_FATOR_SWOT.Adapt<ICollection<Domain.Entities.Planejamento.TipoFatorSwot>>();

            if (itensEntityApp is not null)
            {

                foreach (var entity in itensEntityApp)
                {

                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _tipoFatorSwotRepository.Entity.AsNoTracking()
                                                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId );
                    if (_entity is not null)
                    {
                        _entity.DscTipoFatorSwot = entity.DscTipoFatorSwot;
                        _entity.CodTipoFatorSwot = entity.CodTipoFatorSwot;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Update marks every property of the detached row as modified, not only
                        // the fields copied above.
                        _tipoFatorSwotRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _tipoFatorSwotRepository.Context.AddAsync(entity);
                    }

                }

                await _tipoFatorSwotRepository.Context.SaveChangesAsync();

            }

        }

        // Counters grow by the list size even if some rows were merely rewritten unchanged.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts active ingredients by RowId, copying the name and code onto rows that already exist.
    /// </summary>
    private async Task PrincipioAtivo(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {

        var qtd = resultSynchronization?.PRINCIPIO_ATIVO?.Count;

        infoProgressSync.ItemSinc = $"PRINCIPIO_ATIVO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {

            var itensEntityApp = resultSynchronization?.PRINCIPIO_ATIVO.Adapt<ICollection<Domain.Entities.Produtos.PrincipioAtivo>>();

            if (itensEntityApp is not null)
            {

                foreach (var entity in itensEntityApp)
                {

                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _principioAtivoRepository.Entity.AsNoTracking()
                                                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId );
                    if (_entity is not null)
                    {
                        _entity.NmPrincipioAtivo = entity.NmPrincipioAtivo;
                        _entity.CodPrincipioAtivo = entity.CodPrincipioAtivo;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // A RowId repeated within the list leads to two instances under one key in
                        // the context, which EF Core rejects.
                        _principioAtivoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _principioAtivoRepository.Context.AddAsync(entity);
                    }

                }

                // The single save for active ingredients.
                await _principioAtivoRepository.Context.SaveChangesAsync();

            }

        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts animal categories by RowId. FlgSexo, NmCategoria and the category code are the only
    /// data fields copied onto stored rows.
    /// </summary>
    private async Task CorteAnimalCategoria(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {

        var qtd = resultSynchronization?.CORTE_ANIMAL_CATEGORIA?.Count;

        infoProgressSync.ItemSinc = $"CORTE_ANIMAL_CATEGORIA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {

            var itensEntityApp = resultSynchronization?.CORTE_ANIMAL_CATEGORIA.Adapt<ICollection<Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria>>();

            if (itensEntityApp is not null)
            {

                foreach (var entity in itensEntityApp)
                {

                    // The sync timestamp is set on the mapped entity so that inserted categories
                    // carry it too.
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _corteAnimalCategoriaRepository.Entity.AsNoTracking()
                                                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId );
                    if (_entity is not null)
                    {
                        _entity.FlgSexo = entity.FlgSexo;
                        _entity.NmCategoria = entity.NmCategoria;
                        _entity.CodCorteAnimalCategoria = entity.CodCorteAnimalCategoria;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _corteAnimalCategoriaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _corteAnimalCategoriaRepository.Context.AddAsync(entity);
                    }

                }

                // Persists every category change from the loop in one SaveChangesAsync.
                await _corteAnimalCategoriaRepository.Context.SaveChangesAsync();

            }

        }

        // ItemSinc was set to CORTE_ANIMAL_CATEGORIA at the start, so this entry is the one
        // credited with the incoming count.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        // The last broadcast sends the whole dictionary, including the totals of the tables
        // processed earlier.
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    #endregion
}
