/*
 * Imports SWOT-analysis and goal records, each in a current and a history variant, from a
 * synchronization payload into the database. Each method follows the same path. It tells every
 * connected SignalR client which item is starting, then maps the payload list to entities with
 * Mapster. For each entity it stamps the shared `_dataSyncronization` date, loads any stored row
 * with the same RowId, and swaps the integer codes the payload carries for the RowId of the
 * referenced rows. It then inserts the entity or copies its fields onto the stored row, and saves
 * once for the whole list. Finally it adds the list size to the per-item and overall counters on
 * the shared progress objects and broadcasts both.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using SolvoRa.Domain.Entities.Common;
using System.Text.Json;
using System.Linq;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        /// <summary>
        /// Upserts history SWOT records, resolving the factor type, plan and plan-history codes
        /// before deciding between insert and update.
        /// </summary>
        private async Task AnaliseSwotHis(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // Null when the payload or its list is null. A null count makes the `qtd > 0` test
            // false, so nothing is written, and `qtd ?? 0` later adds nothing to the counters.
            int? qtd = resultSynchronization?.ANALISE_SWOT_HIS?.Count;

            // ItemSinc is both the label sent to clients and the key used further down to pick
            // this item's entry in the dictionary, so it must be set before those lines run.
            infoProgressSync.ItemSinc = "ANALISE_SWOT_HIS";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                // Mapster builds new entity instances from the DTOs. They are untracked until they
                // are either added or used only as a source of values for the update branch.
                var data = resultSynchronization?.ANALISE_SWOT_HIS?.Adapt<ICollection<AnaliseSwotHis>>();

                if (data != null)
                {
                    foreach (var entity in data)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        // AsNoTracking means the stored row is not attached to the context here.
                        // It is attached later by Update, which marks all of its properties as
                        // modified. The query reads the database, not pending additions, so an
                        // earlier item with the same RowId in this same batch is not found.
                        var _entity = await _analiseSwotHisRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // The payload carries the referenced row's business code in the `...Int`
                        // property. When a row with that code exists, the foreign key is replaced
                        // by its RowId. When none exists, the value Mapster produced is left as it
                        // is.
                        var tipoFatorSwot = await _tipoFatorSwotRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoFatorSwot == entity.CodTipoFatorSwotInt);
                        if (tipoFatorSwot != null)
                        {
                            entity.CodTipoFatorSwot = tipoFatorSwot.RowId;
                        }
                        var planejamento = await _planejamentoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPlanejamento == entity.CodPlanejamentoInt);
                        if (planejamento != null)
                        {
                            entity.CodPlanejamento = planejamento.RowId;
                        }
                        var planejamentoHis = await _planejamentoHisRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPlanejamentoHis == entity.CodPlanejamentoHisInt);
                        if (planejamentoHis != null)
                        {
                            entity.CodPlanejamentoHis = planejamentoHis.RowId;
                        }

                        // New RowId: the mapped entity is added as is, already carrying the sync
                        // date set above and the resolved keys.
                        if (_entity == null)
                        {
                            await _analiseSwotHisRepository.Context.AddAsync(entity);
                        }
                        else
                        {
                            // Only the fields listed here are taken from the payload. Every other
                            // column keeps the value loaded from the database, because Update
                            // writes the whole loaded object back.
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.CodTipoFatorSwot = entity.CodTipoFatorSwot;
                            _entity.CodPlanejamentoHis = entity.CodPlanejamentoHis;
                            _entity.CodPlanejamento = entity.CodPlanejamento;
                            _entity.DscAnaliseSwot = entity.DscAnaliseSwot;
                            _entity.CodAnaliseSwot = entity.CodAnaliseSwot;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _analiseSwotHisRepository.Context.Update(_entity);
                        }
                    }

                    // One save per method covers every add and update queued in the loop. If it
                    // throws, the counters and broadcasts below are skipped.
                    await _analiseSwotHisRepository.Context.SaveChangesAsync();
                }
            }

            // Example: a list of 3 records adds 3 here and 3 to QtdItensSinc. The whole list size
            // is counted, whether records were inserted or updated.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Upserts current SWOT records in the same way as the history variant, but resolves only
        /// the factor type and plan codes. It has no plan-history key to set.
        /// </summary>
        private async Task AnaliseSwot(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            int? qtd = resultSynchronization?.ANALISE_SWOT?.Count;

            infoProgressSync.ItemSinc = "ANALISE_SWOT";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var data = resultSynchronization?.ANALISE_SWOT?.Adapt<ICollection<AnaliseSwot>>();

                if (data != null)
                {
                    foreach (var entity in data)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        // Existence is decided by RowId alone. The resolved codes below do not
                        // affect whether the record is inserted or updated.
                        var _entity = await _analiseSwotRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Lookups run once per record, so each payload item costs three queries
                        // here before anything is saved.
                        var tipoFatorSwot = await _tipoFatorSwotRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoFatorSwot == entity.CodTipoFatorSwotInt);
                        if (tipoFatorSwot != null)
                        {
                            entity.CodTipoFatorSwot = tipoFatorSwot.RowId;
                        }
                        var planejamento = await _planejamentoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPlanejamento == entity.CodPlanejamentoInt);
                        if (planejamento != null)
                        {
                            entity.CodPlanejamento = planejamento.RowId;
                        }

                        // Same field set as the history variant minus CodPlanejamentoHis. The
                        // branch order is reversed, but the outcome is the same.
                        if (_entity != null)
                        {
                            _entity.CodTipoFatorSwot = entity.CodTipoFatorSwot;
                            _entity.CodPlanejamento = entity.CodPlanejamento;
                            _entity.DscAnaliseSwot = entity.DscAnaliseSwot;
                            _entity.CodAnaliseSwot = entity.CodAnaliseSwot;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _analiseSwotRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _analiseSwotRepository.Context.AddAsync(entity);
                        }
                    }

                    // Saving happens only when the list was non-empty and mapped to a non-null
                    // collection.
                    await _analiseSwotRepository.Context.SaveChangesAsync();
                }
            }

            // Counted under the "ANALISE_SWOT" entry set in ItemSinc above, separately from the
            // history records.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Upserts goal history records, resolving six references: indicator, plan, harvest, plot,
        /// goal and plan history. Each record therefore costs seven queries before the single save.
        /// </summary>
        private async Task MetaHis(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            int? qtd = resultSynchronization?.META_HIS?.Count;

            infoProgressSync.ItemSinc = "META_HIS";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                // The goal history list maps to MetaHis entities. Their `...Int` properties hold
                // the business codes resolved below.
                var data = resultSynchronization?.META_HIS?.Adapt<ICollection<MetaHis>>();

                if (data != null)
                {
                    foreach (var entity in data)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        // Looked up before the references are resolved. Its result is only
                        // compared against null and used as the update target.
                        var _entity = await _metaHisRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        var indicador = await _indicadorRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodIndicador == entity.CodIndicadorInt);
                        if (indicador != null)
                        {
                            entity.CodIndicador = indicador.RowId;
                        }
                        var planejamento = await _planejamentoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPlanejamento == entity.CodPlanejamentoInt);
                        if (planejamento != null)
                        {
                            entity.CodPlanejamento = planejamento.RowId;
                        }
                        // Harvest and plot follow the same rule: the RowId of a matching code
                        // replaces the key, and a missing match leaves the mapped key unchanged.
                        var safra = await _safraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                        if (safra != null)
                        {
                            entity.CodSafra = safra.RowId;
                        }
                        var talhao = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                        if (talhao != null)
                        {
                            entity.CodTalhao = talhao.RowId;
                        }
                        // Resolves the parent goal, so Meta records with these codes must already
                        // be stored for the link to be set. Whether they are depends on the order
                        // in which the caller runs these methods.
                        var meta = await _metaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodMeta == entity.CodMetaInt);
                        if (meta != null)
                        {
                            entity.CodMeta = meta.RowId;
                        }
                        var planejamentoHis = await _planejamentoHisRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPlanejamentoHis == entity.CodPlanejamentoHisInt);
                        if (planejamentoHis != null)
                        {
                            entity.CodPlanejamentoHis = planejamentoHis.RowId;
                        }

                        // No stored row with this RowId: the fully prepared entity, with its
                        // resolved keys and sync date, is queued for insert.
                        if (_entity == null)
                        {
                            await _metaHisRepository.Context.AddAsync(entity);
                        }
                        else
                        {
                            // Copies every value and key field from the payload, including
                            // CodMetaHis and the resolved CodMeta and CodPlanejamentoHis. It then
                            // restamps the sync date on the stored row.
                            _entity.CodIndicador = entity.CodIndicador;
                            _entity.CodPlanejamento = entity.CodPlanejamento;
                            _entity.CodSafra = entity.CodSafra;
                            _entity.CodTalhao = entity.CodTalhao;
                            _entity.VlrAtual = entity.VlrAtual;
                            _entity.VlrPlanejado = entity.VlrPlanejado;
                            _entity.VlrExecutado = entity.VlrExecutado;
                            _entity.DatInicio = entity.DatInicio;
                            _entity.DatTermino = entity.DatTermino;
                            _entity.DscJustificativa = entity.DscJustificativa;
                            _entity.CodMetaHis = entity.CodMetaHis;
                            _entity.CodMeta = entity.CodMeta;
                            _entity.CodPlanejamentoHis = entity.CodPlanejamentoHis;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _metaHisRepository.Context.Update(_entity);
                        }
                    }

                    // All inserts and updates for the goal history list are committed together
                    // here.
                    await _metaHisRepository.Context.SaveChangesAsync();
                }
            }

            // Reported under the "META_HIS" key. The progress objects are shared across methods,
            // so QtdItensSinc keeps accumulating over the whole synchronization.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Upserts current goal records, resolving the indicator, plan and plot codes to RowIds
        /// before inserting or updating by RowId.
        /// </summary>
        private async Task Meta(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            int? qtd = resultSynchronization?.META?.Count;

            infoProgressSync.ItemSinc = "META";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var data = resultSynchronization?.META?.Adapt<ICollection<Meta>>();

                if (data != null)
                {
                    foreach (var entity in data)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        // Matching is by RowId, the same as in the other three methods.
                        var _entity = await _metaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        var indicador = await _indicadorRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodIndicador == entity.CodIndicadorInt);
                        if (indicador != null)
                        {
                            entity.CodIndicador = indicador.RowId;
                        }
                        var planejamento = await _planejamentoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPlanejamento == entity.CodPlanejamentoInt);
                        if (planejamento != null)
                        {
                            entity.CodPlanejamento = planejamento.RowId;
                        }
                        // No harvest lookup runs here, so CodSafra keeps the value Mapster
                        // produced. That is the value copied in the update branch below.
                        var talhao = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                        if (talhao != null)
                        {
                            entity.CodTalhao = talhao.RowId;
                        }

                        // The update copies values, dates, the justification and the keys onto the
                        // stored row, which Update then writes back in full.
                        if (_entity != null)
                        {
                            _entity.CodIndicador = entity.CodIndicador;
                            _entity.CodPlanejamento = entity.CodPlanejamento;
                            _entity.CodSafra = entity.CodSafra;
                            _entity.CodTalhao = entity.CodTalhao;
                            _entity.VlrAtual = entity.VlrAtual;
                            _entity.VlrPlanejado = entity.VlrPlanejado;
                            _entity.VlrExecutado = entity.VlrExecutado;
                            _entity.DatInicio = entity.DatInicio;
                            _entity.DatTermino = entity.DatTermino;
                            _entity.DscJustificativa = entity.DscJustificativa;
                            _entity.CodMeta = entity.CodMeta;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            // Update attaches the detached row loaded with AsNoTracking and marks
                            // it modified, so SaveChangesAsync issues an UPDATE for it.
                            _metaRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _metaRepository.Context.AddAsync(entity);
                        }
                    }

                    // Runs once after the loop, so a failure here leaves none of this list's
                    // queued changes saved by this call.
                    await _metaRepository.Context.SaveChangesAsync();
                }
            }

            // Adds the payload count under "META" and to the running total, then both progress
            // messages are pushed to all clients.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    }
}
