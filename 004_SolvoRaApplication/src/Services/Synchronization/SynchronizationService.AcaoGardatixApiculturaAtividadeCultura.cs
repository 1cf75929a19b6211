/*
 * Imports five kinds of synchronized records from a ResultSynchronizationDto into the local
 * database. Each kind has its own method, and every method follows the same sequence. It
 * broadcasts the kind's name to all SignalR clients, then maps the incoming collection to domain
 * entities with Mapster. For each record, it replaces integer codes with local RowId values found
 * by lookup, then either inserts the record or overwrites the stored row with the same RowId, and
 * saves once for the whole batch. Finally it adds the incoming count to that kind's dictionary
 * entry and to the running total in infoProgressSync, and broadcasts both again.
 */
using System.IO.Compression;
using System.Net.NetworkInformation;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Microsoft.Extensions.Configuration;
using System.Collections.Concurrent;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Upserts ACAO_HIS records, resolving three integer codes (meta, action and action type) to
    /// local RowIds before writing. Each record costs up to four database queries.
    /// </summary>
    private async Task AcaoHis(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Stays null when either the DTO or its list is null, so the later comparison is false and
        // GetValueOrDefault adds 0. For example, a null list skips all database work but still
        // updates and broadcasts progress.
        var qtd = resultSynchronization?.ACAO_HIS?.Count();

        // ItemSinc is set before the first broadcast so clients can see which kind is starting,
        // and it is also the dictionary key used after the save.
        infoProgressSync.ItemSinc = "ACAO_HIS";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        // A lifted comparison: null > 0 is false, so a null or empty list takes the same path.
        if (qtd > 0)
        {
            var items = resultSynchronization?.ACAO_HIS?.Adapt<ICollection<SolvoRa.Domain.Entities.Planejamento.AcaoHis>>();
            if (items != null)
            {
                foreach (var entity in items)
                {
                    // Every row written in this run gets the same synchronization stamp, whether
                    // it is inserted or updated.
                    entity.DatSincronizacao = _dataSyncronization;

                    // Queries the database rather than pending additions. As a result, two
                    // incoming records with the same RowId are both seen as new, because neither
                    // has been saved yet.
                    var _entity = await _acaoHisRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Matches the incoming integer code against the referenced table and stores
                    // that row's RowId. When no row matches, CodMeta keeps whatever value Mapster
                    // produced.
                    var metaEntity = await _metaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodMeta == entity.CodMetaInt);
                    if (metaEntity != null)
                    {
                        entity.CodMeta = metaEntity.RowId;
                    }

                    var acaoEntity = await _acaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAcao == entity.CodAcaoInt);
                    if (acaoEntity != null)
                    {
                        entity.CodAcao = acaoEntity.RowId;
                    }

                    var tipoAcaoEntity = await _tipoAcaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoAcao == entity.CodTipoAcaoInt);
                    if (tipoAcaoEntity != null)
                    {
                        entity.CodTipoAcao = tipoAcaoEntity.RowId;
                    }

                    // The RowId decides the branch: with no stored row the mapped entity is added
                    // as is, and otherwise only the listed fields are copied onto the stored row.
                    if (_entity == null)
                    {
                        await _acaoHisRepository.Context.AddAsync(entity);
                    }
                    else
                    {
                        // The update branch copies only these fields onto the stored row, so any
                        // property not listed here keeps its stored value.
                        _entity.CodMeta = entity.CodMeta;
                        _entity.CodTipoAcao = entity.CodTipoAcao;
                        _entity.FlgExecutado = entity.FlgExecutado;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.CodAcao = entity.CodAcao;
                        _entity.CodAcaoHis = entity.CodAcaoHis;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // The stored row was loaded untracked, so Update attaches it and marks it
                        // modified before the single save below.
                        _acaoHisRepository.Context.Update(_entity);
                    }
                }
                // One save covers the whole batch. If it throws, the exception leaves the method
                // before the counters below change, so nothing of this kind is counted.
                await _acaoHisRepository.Context.SaveChangesAsync();
            }
        }
        // Adds the number of incoming records, not a split of inserts and updates. For example, 3
        // incoming rows with 2 new and 1 existing add 3. This relies on an entry already existing
        // under the ItemSinc key.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();

        // Running total across all kinds, since infoProgressSync is shared between these methods
        // and mutated in place.
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();

        // Two broadcasts follow: the overall progress, then the per-kind counts.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts ACAO records, resolving the meta and action-type codes through lookups. CodAcao
    /// itself is copied from the mapped record without translation.
    /// </summary>
    private async Task Acao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // A null DTO or list leaves qtd null, which skips the import and adds 0 to both counters.
        var qtd = resultSynchronization?.ACAO?.Count();

        infoProgressSync.ItemSinc = "ACAO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var items = resultSynchronization?.ACAO?.Adapt<ICollection<SolvoRa.Domain.Entities.Planejamento.Acao>>();
            if (items != null)
            {
                foreach (var entity in items)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // Finds the stored row by RowId without tracking, so the update branch below
                    // must attach it through Update.
                    var _entity = await _acaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // When no meta row matches CodMetaInt, CodMeta keeps its mapped value.
                    var metaEntity = await _metaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodMeta == entity.CodMetaInt);
                    if (metaEntity != null)
                    {
                        entity.CodMeta = metaEntity.RowId;
                    }

                    var tipoAcaoEntity = await _tipoAcaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoAcao == entity.CodTipoAcaoInt);
                    if (tipoAcaoEntity != null)
                    {
                        entity.CodTipoAcao = tipoAcaoEntity.RowId;
                    }

                    // Same upsert as the other methods with the branches swapped: a found row is
                    // updated, and otherwise the mapped entity is added.
                    if (_entity != null)
                    {
                        _entity.CodMeta = entity.CodMeta;
                        _entity.CodTipoAcao = entity.CodTipoAcao;
                        _entity.FlgExecutado = entity.FlgExecutado;
                        _entity.DatSincronizacao = _dataSyncronization;
                        // Copied directly from the incoming record, unlike CodMeta and
                        // CodTipoAcao, which may have been replaced by looked-up RowIds.
                        _entity.CodAcao = entity.CodAcao;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _acaoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _acaoRepository.Context.AddAsync(entity);
                    }
                }
                // Saves all additions and updates of this batch together. An exception here skips
                // the counter updates.
                await _acaoRepository.Context.SaveChangesAsync();
            }
        }
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();

        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts GARDATIX_RESULTADO_ANO_SAFRA records, translating the plot-culture and safra codes
    /// into local RowIds before writing.
    /// </summary>
    private async Task GardatixResultadoAnoSafra(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.GARDATIX_RESULTADO_ANO_SAFRA?.Count();

        infoProgressSync.ItemSinc = "GARDATIX_RESULTADO_ANO_SAFRA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var items = resultSynchronization?.GARDATIX_RESULTADO_ANO_SAFRA?.Adapt<ICollection<SolvoRa.Domain.Entities.AgriculturaAnual.GardatixResultadoAnoSafra>>();
            if (items != null)
            {
                foreach (var entity in items)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // The RowId match decides between insert and update. Pending additions from
                    // this same loop are not visible to this query.
                    var _entity = await _gardatixResultadoAnoSafraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Resolves CodTalhaoCulturaInt to the referenced row's RowId. If nothing
                    // matches, the mapped CodTalhaoCultura is kept.
                    var talhaoCulturaEntity = await _talhaoCulturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhaoCultura == entity.CodTalhaoCulturaInt);
                    if (talhaoCulturaEntity != null)
                    {
                        entity.CodTalhaoCultura = talhaoCulturaEntity.RowId;
                    }

                    // The same translation is applied to the safra code, with the same fallback
                    // when nothing matches.
                    var safraEntity = await _safraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                    if (safraEntity != null)
                    {
                        entity.CodSafra = safraEntity.RowId;
                    }

                    // New rows are added with every mapped field. Existing rows receive only the
                    // fields listed in the else branch.
                    if (_entity == null)
                    {
                        await _gardatixResultadoAnoSafraRepository.Context.AddAsync(entity);
                    }
                    else
                    {
                        _entity.CodTalhaoCultura = entity.CodTalhaoCultura;
                        _entity.CodSafra = entity.CodSafra;
                        _entity.NuProducao = entity.NuProducao;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.CodGardatixResultadoAnoSafra = entity.CodGardatixResultadoAnoSafra;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _gardatixResultadoAnoSafraRepository.Context.Update(_entity);
                    }
                }
                // A single save for the batch, reached only when at least one record arrived.
                await _gardatixResultadoAnoSafraRepository.Context.SaveChangesAsync();
            }
        }
        // Counts incoming records even when some were updates rather than inserts.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();

        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts VISITA_INDICADOR_APICULTURA records. Only the visit code is resolved, and the
    /// numeric indicators are copied as received.
    /// </summary>
    private async Task VisitaIndicadorApicultura(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.VISITA_INDICADOR_APICULTURA?.Count();

        infoProgressSync.ItemSinc = "VISITA_INDICADOR_APICULTURA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var items = resultSynchronization?.VISITA_INDICADOR_APICULTURA?.Adapt<ICollection<SolvoRa.Domain.Entities.Apicultura.VisitaIndicadorApicultura>>();
            if (items != null)
            {
                foreach (var entity in items)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _visitaIndicadorApiculturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Replaces CodVisita with the RowId of the visit whose CodVisita equals
                    // CodVisitaInt, leaving the mapped value when none matches.
                    var visitaEntity = await _visitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodVisita == entity.CodVisitaInt);
                    if (visitaEntity != null)
                    {
                        entity.CodVisita = visitaEntity.RowId;
                    }

                    // The update branch overwrites each indicator count with the incoming value.
                    if (_entity != null)
                    {
                        _entity.CodVisita = entity.CodVisita;
                        _entity.NuProducaoMel = entity.NuProducaoMel;
                        _entity.NuColmeiaVazia = entity.NuColmeiaVazia;
                        _entity.NuPerdaColonia = entity.NuPerdaColonia;
                        _entity.NuNinhos = entity.NuNinhos;
                        _entity.NuNucleos = entity.NuNucleos;
                        _entity.NuColoniaMel = entity.NuColoniaMel;
                        _entity.NuColoniaPolen = entity.NuColoniaPolen;
                        _entity.NuColoniaPropolis = entity.NuColoniaPropolis;
                        _entity.NuColoniaGeleiaReal = entity.NuColoniaGeleiaReal;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.CodVisitaIndicadorApicultura = entity.CodVisitaIndicadorApicultura;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _visitaIndicadorApiculturaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _visitaIndicadorApiculturaRepository.Context.AddAsync(entity);
                    }
                }
                // Commits the whole batch at once, so a failure leaves the counters below
                // unchanged.
                await _visitaIndicadorApiculturaRepository.Context.SaveChangesAsync();
            }
        }
        // The per-kind count and the running total both grow by the incoming list size.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();

        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts ATIVIDADE_CULTURA records, resolving both the activity and the culture codes to
    /// local RowIds.
    /// </summary>
    private async Task AtividadeCultura(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.ATIVIDADE_CULTURA?.Count();

        infoProgressSync.ItemSinc = "ATIVIDADE_CULTURA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var items = resultSynchronization?.ATIVIDADE_CULTURA?.Adapt<ICollection<SolvoRa.Domain.Entities.Atividade.AtividadeCultura>>();
            if (items != null)
            {
                foreach (var entity in items)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _atividadeCulturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // An unmatched activity code leaves CodAtividade as Mapster set it.
                    var atividadeEntity = await _atividadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                    if (atividadeEntity != null)
                    {
                        entity.CodAtividade = atividadeEntity.RowId;
                    }

                    // The culture code is resolved the same way, with the same fallback.
                    var culturaEntity = await _culturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCultura == entity.CodCulturaInt);
                    if (culturaEntity != null)
                    {
                        entity.CodCultura = culturaEntity.RowId;
                    }

                    // An existing row receives only the two resolved keys, its own code, the two
                    // dates and the sync stamp.
                    if (_entity != null)
                    {
                        _entity.CodCultura = entity.CodCultura;
                        _entity.CodAtividade = entity.CodAtividade;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.CodAtividadeCultura = entity.CodAtividadeCultura;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _atividadeCulturaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _atividadeCulturaRepository.Context.AddAsync(entity);
                    }
                }
                // A single save for all inserts and updates of this kind.
                await _atividadeCulturaRepository.Context.SaveChangesAsync();
            }
        }
        // Adds the incoming count, which is 0 when the list was null.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();

        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();

        // These final broadcasts run even when nothing was imported, so clients still see this
        // kind reported as processed.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
