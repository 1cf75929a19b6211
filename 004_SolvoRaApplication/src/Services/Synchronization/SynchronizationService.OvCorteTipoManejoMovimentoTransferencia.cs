/*
 * Upserts the OV_CORTE_TIPO_MANEJO, OV_CORTE_TIPO_MOVIMENTO and OV_CORTE_TRANSFERENCIA lists of a
 * ResultSynchronizationDto into their repositories, matching stored rows by RowId. Each method
 * runs the same pass: it names the list in infoProgressSync, pushes progress to every SignalR
 * client, maps the DTOs with Mapster, and updates or adds each row. It then saves, adds the list
 * count to the shared counters and pushes progress again. Every written row is stamped with the
 * shared _dataSyncronization value. Integer codes sent by the source are turned into the RowId
 * keys of related rows found in the database.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        /// <summary>
        /// Handling types form a parent/child tree, so roots are saved before children to let each
        /// child find its parent's stored RowId.
        /// </summary>
        private async Task OvCorteTipoManejo(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, System.IO.StreamWriter twLog)
        {
            // Nullable count: a null result or a null list gives null, which fails the `> 0` test
            // and adds 0 through `?? 0` below.
            var qtd = resultSynchronization?.OV_CORTE_TIPO_MANEJO?.Count;

            // This string is also the key used to look up this table's entry in
            // infoSynchronizationDictionary at the end, so the two must match.
            infoProgressSync.ItemSinc = "OV_CORTE_TIPO_MANEJO";
            // Clients get the new item name before any database work, so they can show which table
            // is being imported.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var data = resultSynchronization?.OV_CORTE_TIPO_MANEJO?.Adapt<ICollection<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteTipoManejo>>();
                if (data is not null)
                {
                    // A parent code of 0 marks a root. Every mapped row falls into exactly one of
                    // the two lists.
                    var semPai = data.Where(x => x.CodOvCorteTipoManejoPaiInt == 0).ToList();
                    var comPai = data.Where(x => x.CodOvCorteTipoManejoPaiInt != 0).ToList();

                    foreach (var entity in semPai)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // AsNoTracking returns a detached copy, so the later Update call attaches
                        // it and marks all its columns modified.
                        var _entity = await _ovCorteTipoManejoRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x =>
                                x.RowId == entity.RowId);

                        if (_entity is not null)
                        {
                            // Only these columns and the three dates are copied, and the stored
                            // row keeps all its other values.
                            _entity.CodOvCorteTipoManejoPai = entity.CodOvCorteTipoManejoPai;
                            _entity.CodOvCorteTipoManejo = entity.CodOvCorteTipoManejo;
                            _entity.NmTpManejo = entity.NmTpManejo;

                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _ovCorteTipoManejoRepository.Context.Update(_entity);
                        }
                        else
                            await _ovCorteTipoManejoRepository.Context.AddAsync(entity);
                    }

                    // This save must come before the child loop, because the parent lookups below
                    // query the database and do not see rows that were only added to the context.
                    await _ovCorteTipoManejoRepository.Context.SaveChangesAsync();

                    foreach (var entity in comPai)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Finds the stored copy of this child for the update-or-add choice.
                        var ovCorteTipoManejo = await _ovCorteTipoManejoRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x =>
                                x.RowId == entity.RowId);

                        // Finds the parent by its source code. For example, a child with
                        // CodOvCorteTipoManejoPaiInt 5 links to the stored row whose
                        // CodOvCorteTipoManejo is 5 and takes that row's RowId. A parent that is
                        // itself in this child list is found only if it was stored before this
                        // call, since the child loop saves once at its end.
                        var _entity = await _ovCorteTipoManejoRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x =>
                                x.CodOvCorteTipoManejo == entity.CodOvCorteTipoManejoPaiInt);

                        // With no parent found, CodOvCorteTipoManejoPai keeps whatever value
                        // Mapster gave it.
                        if (_entity is not null)
                            entity.CodOvCorteTipoManejoPai = _entity.RowId;

                        // As in the root branch, this update copies DatExclusao and
                        // DatAlteracao onto an existing child row.
                        if (ovCorteTipoManejo is not null)
                        {
                            // The parent key copied here is the one resolved above, not the
                            // original one on the stored row.
                            ovCorteTipoManejo.CodOvCorteTipoManejoPai = entity.CodOvCorteTipoManejoPai;
                            ovCorteTipoManejo.CodOvCorteTipoManejo = entity.CodOvCorteTipoManejo;
                            ovCorteTipoManejo.NmTpManejo = entity.NmTpManejo;

                            ovCorteTipoManejo.DatSincronizacao = _dataSyncronization;
                            ovCorteTipoManejo.DatExclusao = entity.DatExclusao;
                            ovCorteTipoManejo.DatAlteracao = entity.DatAlteracao;

                            _ovCorteTipoManejoRepository.Context.Update(ovCorteTipoManejo);
                        }
                        else
                            await _ovCorteTipoManejoRepository.Context.AddAsync(entity);
                    }

                    // Saves all child updates and inserts in one call.
                    await _ovCorteTipoManejoRepository.Context.SaveChangesAsync();
                }
            }

            // The full list count is added, including rows whose parent lookup failed.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Flat table with no related keys: a single upsert loop and one save.
        /// </summary>
        private async Task OvCorteTipoMovimento(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, System.IO.StreamWriter twLog)
        {
            var qtd = resultSynchronization?.OV_CORTE_TIPO_MOVIMENTO?.Count;

            infoProgressSync.ItemSinc = "OV_CORTE_TIPO_MOVIMENTO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var data = resultSynchronization?.OV_CORTE_TIPO_MOVIMENTO?.Adapt<ICollection<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteTipoMovimento>>();
                if (data is not null)
                {
                    foreach (var entity in data)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // A matching RowId means update, and no match means insert of the mapped
                        // entity.
                        var _entity = await _ovCorteTipoMovimentoRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x =>
                                x.RowId == entity.RowId);

                        if (_entity is not null)
                        {
                            _entity.Tipo = entity.Tipo;
                            _entity.NmTipoMovimento = entity.NmTipoMovimento;
                            _entity.CodOvCorteTipoMovimento = entity.CodOvCorteTipoMovimento;

                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _ovCorteTipoMovimentoRepository.Context.Update(_entity);
                        }
                        else
                            await _ovCorteTipoMovimentoRepository.Context.AddAsync(entity);
                    }

                    // All changes for this list are written in a single save after the loop.
                    await _ovCorteTipoMovimentoRepository.Context.SaveChangesAsync();
                }
            }

            // Same bookkeeping as the other passes, keyed by the item name set above.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Each transfer carries integer codes for source and destination lots and categories.
        /// These are resolved to RowIds before the upsert.
        /// </summary>
        private async Task OvCorteTransferencia(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, System.IO.StreamWriter twLog)
        {
            var qtd = resultSynchronization?.OV_CORTE_TRANSFERENCIA?.Count;

            infoProgressSync.ItemSinc = "OV_CORTE_TRANSFERENCIA";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var data = resultSynchronization?.OV_CORTE_TRANSFERENCIA?.Adapt<ICollection<Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteTransferencia>>();
                if (data is not null)
                {
                    foreach (var entity in data)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // The stored copy is fetched first, but it is written only after the four
                        // keys below are resolved, so an update gets the resolved keys.
                        var _entity = await _ovCorteTransferenciaRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x =>
                                x.RowId == entity.RowId);

                        // Lot codes match CodOvCorteLote. When no lot is found, CodLoteOrigem
                        // keeps its mapped value.
                        var codLoteIsOrigem = await _ovCorteLoteRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x =>
                                x.CodOvCorteLote == entity.CodLoteOrigemInt);
                        if (codLoteIsOrigem is not null)
                            entity.CodLoteOrigem = codLoteIsOrigem.RowId;

                        // Same lookup for the destination lot, keyed by CodLoteDestinoInt.
                        var cod_Lote_Destino = await _ovCorteLoteRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x =>
                                x.CodOvCorteLote == entity.CodLoteDestinoInt);
                        if (cod_Lote_Destino is not null)
                            entity.CodLoteDestino = cod_Lote_Destino.RowId;

                        // Category codes match CodOvCorteAnimalCategoria in the category
                        // repository, and a missing category leaves the mapped value.
                        var cod_cat_lote_Origem = await _ovCorteAnimalCategoriaRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x =>
                                x.CodOvCorteAnimalCategoria == entity.CodCatLoteOrigemInt);
                        if (cod_cat_lote_Origem is not null)
                            entity.CodCatLoteOrigem = cod_cat_lote_Origem.RowId;

                        var cod_cat_Lote_Destino = await _ovCorteAnimalCategoriaRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x =>
                                x.CodOvCorteAnimalCategoria == entity.CodCatLoteDestinoInt);
                        if (cod_cat_Lote_Destino is not null)
                            entity.CodCatLoteDestino = cod_cat_Lote_Destino.RowId;

                        // Both branches use the resolved keys: an update copies them onto the
                        // stored row, and an insert adds the entity that already holds them.
                        if (_entity is not null)
                        {
                            _entity.CodCatLoteOrigem = entity.CodCatLoteOrigem;
                            _entity.CodLoteOrigem = entity.CodLoteOrigem;
                            _entity.CodLoteDestino = entity.CodLoteDestino;
                            _entity.CodCatLoteDestino = entity.CodCatLoteDestino;
                            _entity.NuQtdTransferida = entity.NuQtdTransferida;
                            _entity.DatTransferencia = entity.DatTransferencia;
                            _entity.CodOvCorteTransferencia = entity.CodOvCorteTransferencia;

                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _ovCorteTransferenciaRepository.Context.Update(_entity);
                        }
                        else
                            await _ovCorteTransferenciaRepository.Context.AddAsync(entity);
                    }

                    // Lots and categories are only read here, so only the transfer context needs
                    // saving.
                    await _ovCorteTransferenciaRepository.Context.SaveChangesAsync();
                }
            }

            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            // After the counters change, clients get both the running total and the per-table
            // dictionary.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    }
}
