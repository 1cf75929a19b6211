/*
 * Imports six lists from a synchronization result into the local database. Each method takes one
 * list, maps it to its entity type with Mapster's Adapt, and then inserts or updates every item,
 * matched by RowId, through its repository's EF Core context. Each method saves once per list.
 * Progress goes to all SignalR hub clients before and after each list. The caller's
 * infoProgressSync and infoSynchronizationDictionary objects are changed in place to add up the
 * counts. Every inserted or updated record is stamped with the class's _dataSyncronization value.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System.IO;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService
{
    private async Task TipoEventoSanitario(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // This is null when the result or its list is null. A null count fails the `qtd > 0` test
        // below, so nothing is written, and the `?? 0` totals then add zero.
        int? qtd = resultSynchronization?.TIPO_EVENTO_SANITARIO?.Count;
        infoProgressSync.ItemSinc = "TIPO_EVENTO_SANITARIO";
        // Clients see this list named as the current item before any of its records are written.
        // The counts only change after the save below.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Adapt builds new entity objects from the DTOs. The context does not track them until
            // AddAsync adds them or their values are copied into a row that is then updated.
            var listEntity = resultSynchronization?.TIPO_EVENTO_SANITARIO?.Adapt<ICollection<TipoEventoSanitario>>();
            if (listEntity != null)
            {
                foreach (var entity in listEntity)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // AsNoTracking returns a detached row, so edits to it stay local until Update
                    // attaches it. Update then marks every property as modified, so fields not
                    // copied below are written back with the values just read.
                    var _entity = await _tipoEventoSanitarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // The incoming item carries the property's code in CodPropriedadeInt. The
                    // local property row with that code supplies the RowId stored in
                    // CodPropriedade. When no row matches, CodPropriedade keeps whatever Mapster
                    // mapped into it.
                    var propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (propriedade != null)
                        entity.CodPropriedade = propriedade.RowId;
                    // For an existing row, the synced fields are copied onto it, including the
                    // CodPropriedade resolved above. Otherwise the mapped entity itself is
                    // inserted, keeping its own RowId.
                    if (_entity != null)
                    {
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.DscTipoEventoSanitario = entity.DscTipoEventoSanitario;
                        _entity.CodTipoEventoSanitario = entity.CodTipoEventoSanitario;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _tipoEventoSanitarioRepository.Context.Update(_entity);
                    }
                    else
                        await _tipoEventoSanitarioRepository.Context.AddAsync(entity);
                }
                // One SaveChangesAsync commits the whole list's inserts and updates together. If
                // it throws, the exception leaves the method before the totals and final
                // broadcasts below run.
                await _tipoEventoSanitarioRepository.Context.SaveChangesAsync();
            }
        }
        // The count added is the number of items received, not the number changed. A list of 3
        // items adds 3 to both totals, whether they were new or already present. The entry is
        // looked up by the name set in ItemSinc.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        // The first broadcast sends the updated running total. The second sends the per-list
        // breakdown held in the dictionary.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    private async Task TipoMovimentacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        int? qtd = resultSynchronization?.TIPO_MOVIMENTACAO?.Count;
        infoProgressSync.ItemSinc = "TIPO_MOVIMENTACAO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var listEntity = resultSynchronization?.TIPO_MOVIMENTACAO?.Adapt<ICollection<TipoMovimentacao>>();
            if (listEntity != null)
            {
                foreach (var entity in listEntity)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // This is the same RowId lookup and upsert as for the health-event types, with
                    // no property lookup. Only the name, the code and the three dates are copied
                    // onto an existing row.
                    var _entity = await _tipoMovimentacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity != null)
                    {
                        _entity.NmTipoMovimentacao = entity.NmTipoMovimentacao;
                        _entity.CodTipoMovimentacao = entity.CodTipoMovimentacao;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        // Because the row was read untracked, Update is what makes the context
                        // write these copied values at the save below.
                        _tipoMovimentacaoRepository.Context.Update(_entity);
                    }
                    else
                        await _tipoMovimentacaoRepository.Context.AddAsync(entity);
                }
                await _tipoMovimentacaoRepository.Context.SaveChangesAsync();
            }
        }
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    private async Task TipoOperacaoMovimentacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        int? qtd = resultSynchronization?.TIPO_OPERACAO_MOVIMENTACAO?.Count;
        infoProgressSync.ItemSinc = "TIPO_OPERACAO_MOVIMENTACAO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var listEntity = resultSynchronization?.TIPO_OPERACAO_MOVIMENTACAO?.Adapt<ICollection<TipoOperacaoMovimentacao>>();
            if (listEntity != null)
            {
                foreach (var entity in listEntity)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // A row is matched on RowId only. CodTipoOperacaoMovimentacao is copied like
                    // any other field, so a changed code on the server overwrites the local one.
                    var _entity = await _tipoOperacaoMovimentacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity != null)
                    {
                        _entity.DscNome = entity.DscNome;
                        _entity.CodTipoOperacaoMovimentacao = entity.CodTipoOperacaoMovimentacao;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _tipoOperacaoMovimentacaoRepository.Context.Update(_entity);
                    }
                    else
                        await _tipoOperacaoMovimentacaoRepository.Context.AddAsync(entity);
                }
                // Items of this list are committed in one save, independent of the lists handled
                // by the other methods.
                await _tipoOperacaoMovimentacaoRepository.Context.SaveChangesAsync();
            }
        }
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    private async Task TipoUso(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // This list follows the same sequence: name the item, broadcast, upsert by RowId, save
        // once, then add the received count.
        int? qtd = resultSynchronization?.TIPO_USO?.Count;
        infoProgressSync.ItemSinc = "TIPO_USO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var listEntity = resultSynchronization?.TIPO_USO?.Adapt<ICollection<TipoUso>>();
            if (listEntity != null)
            {
                foreach (var entity in listEntity)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _tipoUsoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity != null)
                    {
                        _entity.DscNome = entity.DscNome;
                        _entity.CodTipoUso = entity.CodTipoUso;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _tipoUsoRepository.Context.Update(_entity);
                    }
                    else
                        await _tipoUsoRepository.Context.AddAsync(entity);
                }
                await _tipoUsoRepository.Context.SaveChangesAsync();
            }
        }
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    private async Task HisValoresAnimais(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        int? qtd = resultSynchronization?.HIS_VALORES_ANIMAIS?.Count;
        infoProgressSync.ItemSinc = "HIS_VALORES_ANIMAIS";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var listEntity = resultSynchronization?.HIS_VALORES_ANIMAIS?.Adapt<ICollection<HisValoresAnimais>>();
            if (listEntity != null)
            {
                foreach (var entity in listEntity)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _hisValoresAnimaisRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // The branches are written in the reverse order of the other methods, but the
                    // outcome is the same. The mapped entity is inserted when no row has this
                    // RowId; otherwise the existing row takes the copied values.
                    if (_entity == null)
                        await _hisValoresAnimaisRepository.Context.AddAsync(entity);
                    else
                    {
                        // CodPropriedade is copied exactly as mapped from the DTO. There is no
                        // property lookup here, unlike the health-event types.
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodCategoriaAnimal = entity.CodCategoriaAnimal;
                        _entity.CodValoresAnimais = entity.CodValoresAnimais;
                        _entity.VlrUnitario = entity.VlrUnitario;
                        _entity.NuVidaUtil = entity.NuVidaUtil;
                        // CodHisValoresAnimais is refreshed from the incoming item, while RowId
                        // stays the key used to find the row.
                        _entity.CodHisValoresAnimais = entity.CodHisValoresAnimais;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _hisValoresAnimaisRepository.Context.Update(_entity);
                    }
                }
                // If the list was empty, qtd is 0 and this save is never reached.
                await _hisValoresAnimaisRepository.Context.SaveChangesAsync();
            }
        }
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    private async Task ValoresAnimais(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        int? qtd = resultSynchronization?.VALORES_ANIMAIS?.Count;
        infoProgressSync.ItemSinc = "VALORES_ANIMAIS";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var listEntity = resultSynchronization?.VALORES_ANIMAIS?.Adapt<ICollection<ValoresAnimais>>();
            if (listEntity != null)
            {
                foreach (var entity in listEntity)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // Value records are matched on RowId only, the same as their history records
                    // above. The same RowId received twice in the batch is looked up against the
                    // database, not against the entities already added.
                    var _entity = await _valoresAnimaisRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity != null)
                    {
                        _entity.CodCategoriaAnimal = entity.CodCategoriaAnimal;
                        _entity.VlrUnitario = entity.VlrUnitario;
                        _entity.NuVidaUtil = entity.NuVidaUtil;
                        // As with the history records, CodPropriedade is taken straight from the
                        // mapped DTO.
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodValoresAnimais = entity.CodValoresAnimais;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _valoresAnimaisRepository.Context.Update(_entity);
                    }
                    else
                        await _valoresAnimaisRepository.Context.AddAsync(entity);
                }
                await _valoresAnimaisRepository.Context.SaveChangesAsync();
            }
        }
        // QtdItensSinc keeps growing across all six methods. For example, lists of 2 and 5 items
        // add 7 in total, and a missing list adds 0.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
