/*
 * Five private async steps of the synchronization service each import one table from a
 * ResultSynchronizationDto into the local database. Each step publishes its table name to all hub
 * clients, maps the incoming list to domain entities with Mapster, and for each entity looks up a
 * stored row by RowId without tracking. If a row is found, selected fields are copied onto it and
 * it is marked for update; if not, the new entity is added. Steps for linked tables first turn the
 * source codes held in the ...Int properties into the RowId of the matching local parent row, so a
 * link resolves only if that parent is already saved. Each step saves once per table, then adds
 * the incoming count to the table's dictionary entry and to the running total, and pushes both to
 * the clients; _dataSyncronization stamps every row written in a run.
 */
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Application.Dtos.Synchronization;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Imports FRUT_ERVA_DANINHA rows and resolves two references per row, one to a talhao and one
    /// to a produto, before the upsert.
    /// </summary>
    private async Task FrutErvaDaninha(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Count is null when the DTO or its list is null, and the counters below then treat it as
        // 0.
        var qtd = resultSynchronization?.FRUT_ERVA_DANINHA?.Count();
        infoProgressSync.ItemSinc = "FRUT_ERVA_DANINHA";
        // Sent before any database work so clients can show which table is being processed, even
        // if it turns out to be empty.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        // A lifted comparison with null is false, so a null or empty list skips the database
        // entirely and only the progress messages are sent.
        if (qtd > 0)
        {
            var entities = resultSynchronization?.FRUT_ERVA_DANINHA?.Adapt<ICollection<Domain.Entities.Fruticultura.FrutErvaDaninha>>();
            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    // Stamped before the branch so that rows added in the else branch also carry
                    // this run's timestamp.
                    entity.DatSincronizacao = _dataSyncronization;

                    // AsNoTracking returns a detached instance, which is why Update is called on
                    // it below. With nothing saved until the loop ends, two items sharing a RowId
                    // in one batch both miss here and take the same branch.
                    var _entity = await _frutErvaDaninhaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Converts the source talhao code into the local RowId. With no match,
                    // CodTalhao keeps whatever value Adapt mapped from the DTO.
                    var _talhao = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                    if (_talhao != null)
                        entity.CodTalhao = _talhao.RowId;

                    var _produto = await _produtoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodProduto == entity.CodProdutoInt);
                    if (_produto != null)
                        entity.CodProduto = _produto.RowId;

                    // The lookups above must run first, because this copy reads the
                    // already-resolved entity.CodTalhao and entity.CodProduto.
                    if (_entity != null)
                    {
                        _entity.CodTalhao = entity.CodTalhao;
                        _entity.CodProduto = entity.CodProduto;
                        _entity.DatInicio = entity.DatInicio;
                        _entity.DatTermino = entity.DatTermino;
                        _entity.FrutTipoControle = entity.FrutTipoControle;
                        _entity.TipoHora = entity.TipoHora;
                        _entity.DscInvasora = entity.DscInvasora;
                        _entity.NuDosagem = entity.NuDosagem;
                        _entity.NuQtdMdoc = entity.NuQtdMdoc;
                        _entity.NuQtdMdof = entity.NuQtdMdof;
                        _entity.CodFrutErvaDaninha = entity.CodFrutErvaDaninha;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        // Update attaches the detached row and marks all of its properties
                        // modified, so columns not copied above are written back with the values
                        // just read.
                        _frutErvaDaninhaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // The new row keeps the RowId that came from the DTO, so the next sync of
                        // the same item finds it at the lookup and updates it.
                        await _frutErvaDaninhaRepository.Context.AddAsync(entity);
                    }

                }
                // A single save per table. If it throws, the exception leaves the method before
                // the counters below change.
                await _frutErvaDaninhaRepository.Context.SaveChangesAsync();
            }
        }

        // The indexer expects an entry keyed by ItemSinc. The count added is the incoming count,
        // not the number of rows changed; for example, three incoming items add 3.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        // Running total across all tables in the run, shown by GetProgressSync.
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Imports the rows that link a poda to a finalidade. Both parent references are resolved from
    /// local tables before the upsert.
    /// </summary>
    private async Task FrutFinalidadeFrutPoda(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.FRUT_FINALIDADE_FRUT_PODA?.Count();
        infoProgressSync.ItemSinc = "FRUT_FINALIDADE_FRUT_PODA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.FRUT_FINALIDADE_FRUT_PODA?.Adapt<ICollection<Domain.Entities.Fruticultura.FrutFinalidadeFrutPoda>>();
            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _frutFinalidadeFrutPodaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Converts the source poda code into the local RowId of the FrutPoda row.
                    var _frutPoda = await _frutPodaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFrutPoda == entity.CodFrutPodaInt);
                    if (_frutPoda != null)
                        entity.CodFrutPoda = _frutPoda.RowId;

                    // Reads the table that FrutFinalidadePoda writes, so a finalidade sent in the
                    // same run is found only if that step has already saved it.
                    var _frutFinalidadePoda = await _frutFinalidadePodaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFrutFinalidadePoda == entity.CodFrutFinalidadePodaInt);
                    if (_frutFinalidadePoda != null)
                        entity.CodFrutFinalidadePoda = _frutFinalidadePoda.RowId;

                    if (_entity != null)
                    {
                        // Only the link columns and the audit dates are copied; other columns keep
                        // their stored values.
                        _entity.CodFrutPoda = entity.CodFrutPoda;
                        _entity.CodFrutFinalidadePoda = entity.CodFrutFinalidadePoda;
                        _entity.CodFrutFinalidadeFrutPoda = entity.CodFrutFinalidadeFrutPoda;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _frutFinalidadeFrutPodaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _frutFinalidadeFrutPodaRepository.Context.AddAsync(entity);
                    }
                }
                await _frutFinalidadeFrutPodaRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Imports finalidade rows. These have no parent references, so each item needs only the RowId
    /// lookup.
    /// </summary>
    private async Task FrutFinalidadePoda(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.FRUT_FINALIDADE_PODA?.Count();
        infoProgressSync.ItemSinc = "FRUT_FINALIDADE_PODA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.FRUT_FINALIDADE_PODA?.Adapt<ICollection<Domain.Entities.Fruticultura.FrutFinalidadePoda>>();
            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // One query per incoming item. For n items that is n reads plus a single save.
                    var _entity = await _frutFinalidadePodaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity != null)
                    {
                        _entity.DscFinalidade = entity.DscFinalidade;
                        _entity.CodFrutFinalidadePoda = entity.CodFrutFinalidadePoda;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _frutFinalidadePodaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _frutFinalidadePodaRepository.Context.AddAsync(entity);
                    }
                }
                await _frutFinalidadePodaRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Imports insumo rows. Like the finalidade step, this is a plain upsert by RowId with no code
    /// resolution.
    /// </summary>
    private async Task FrutInsumo(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.FRUT_INSUMO?.Count();
        infoProgressSync.ItemSinc = "FRUT_INSUMO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.FRUT_INSUMO?.Adapt<ICollection<Domain.Entities.Fruticultura.FrutInsumo>>();
            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // Matches on RowId from the DTO, not on CodFrutInsumo, so a row whose code
                    // changed at the source is still updated in place.
                    var _entity = await _frutInsumoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity != null)
                    {
                        _entity.DscInsumo = entity.DscInsumo;
                        _entity.CodFrutInsumo = entity.CodFrutInsumo;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _frutInsumoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _frutInsumoRepository.Context.AddAsync(entity);
                    }
                }
                await _frutInsumoRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Imports the rows that link an insumo to a pos-colheita record, resolving both references to
    /// local RowIds.
    /// </summary>
    private async Task FrutInsumoPosColheita(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.FRUT_INSUMO_POS_COLHEITA?.Count();
        infoProgressSync.ItemSinc = "FRUT_INSUMO_POS_COLHEITA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.FRUT_INSUMO_POS_COLHEITA?.Adapt<ICollection<Domain.Entities.Fruticultura.FrutInsumoPosColheita>>();
            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _frutInsumoPosColheitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // Both parent lookups run before either assignment, giving three queries per
                    // item: the row itself, the pos-colheita parent and the insumo parent.
                    var _frutPosColheita = await _frutPosColheitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFrutPosColheita == entity.CodFrutPosColheitaInt);
                    // Reads the table written by FrutInsumo, so an insumo arriving in the same run
                    // resolves only if that step has already saved it.
                    var _frutInsumo = await _frutInsumoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFrutInsumo == entity.CodFrutInsumoInt);

                    if (_frutPosColheita != null)
                        entity.CodFrutPosColheita = _frutPosColheita.RowId;

                    if (_frutInsumo != null)
                        entity.CodFrutInsumo = _frutInsumo.RowId;

                    // If a parent code had no match, the value Adapt mapped is what gets copied or
                    // inserted here.
                    if (_entity != null)
                    {
                        _entity.CodFrutInsumo = entity.CodFrutInsumo;
                        _entity.CodFrutPosColheita = entity.CodFrutPosColheita;
                        _entity.CodFrutInsumoPosColheita = entity.CodFrutInsumoPosColheita;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _frutInsumoPosColheitaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _frutInsumoPosColheitaRepository.Context.AddAsync(entity);
                    }
                }
                await _frutInsumoPosColheitaRepository.Context.SaveChangesAsync();
            }
        }

        // For example, after three items here and two earlier in FrutInsumo, this table's entry
        // holds 3 and the running total has grown by 5.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
