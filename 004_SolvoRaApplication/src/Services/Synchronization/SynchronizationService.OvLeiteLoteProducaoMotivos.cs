/*
 * Imports four table lists from a ResultSynchronizationDto (OV_LEITE_HIS_VALORES_ANIMAIS,
 * OV_LEITE_LOTE_PRODUCAO, OV_LEITE_MOTIVO_ABORTO, OV_LEITE_MOTIVO_MOVIMENTACAO) into the local
 * database through their repositories. Each method follows the same path: announce the table over
 * the SignalR hub, map the incoming items to entities with Mapster, swap integer codes for local
 * RowId foreign keys, then update the row with the same RowId or add a new one. All changes for a
 * table are written with one SaveChangesAsync call, after which the shared progress objects are
 * advanced and broadcast again.
 */
using Mapster;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using System.Net.Http.Headers;
using System.Data.Common;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Dtos.Synchronization;
using Mapster;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

using Microsoft.AspNetCore.Http;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    #region ProdutivoOvinoCaprinoculturaLeite
        /// <summary>
        /// Imports historical animal values and resolves three foreign keys per item (property,
        /// value table, animal category) before the upsert.
        /// </summary>
        private async Task OvLeiteHisValoresAnimais(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // qtd is null when the result or its list is null; the lifted comparison qtd > 0 is
            // then false, so the import is skipped and the counters below add 0.
            var qtd = resultSynchronization?.OV_LEITE_HIS_VALORES_ANIMAIS?.Count;
            // ItemSinc must be set before the first broadcast so clients see which table is being
            // processed, and it is also the key used on infoSynchronizationDictionary afterwards.
            infoProgressSync.ItemSinc = "OV_LEITE_HIS_VALORES_ANIMAIS";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                // Mapster builds new entity objects; the *Int properties carry the sender's
                // integer codes, which the loop translates into local RowId references.
                var DTOs = resultSynchronization?.OV_LEITE_HIS_VALORES_ANIMAIS.Adapt<ICollection<OvLeiteHisValoresAnimais>>();
                if (DTOs is not null)
                {
                    foreach (var entity in DTOs)
                    {
                        // Every row in this run, new or updated, is stamped with the same
                        // service-wide _dataSyncronization value.
                        entity.DatSincronizacao = _dataSyncronization;

                        // The existing row is read without tracking and later attached by Update,
                        // which marks all of its properties as modified. The query reads the
                        // database only, so a row added earlier in this same loop is not visible
                        // here.
                        var _entity = await _ovLeiteHisValoresAnimaisRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Example: an item with CodPropriedadeInt 7 finds the Propriedade whose
                        // CodPropriedade is 7 and takes that row's RowId as its CodPropriedade. If
                        // no match exists, the mapped value is left as it is.
                        var codPropriedade = await _propriedadeRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                        if (codPropriedade is not null)
                            entity.CodPropriedade = codPropriedade.RowId;

                        // Same code-to-RowId translation for the value table reference.
                        var codOvLeiteValoresAnimais = await _ovLeiteValoresAnimaisRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodOvLeiteValoresAnimais == entity.CodOvLeiteValoresAnimaisInt);
                        if (codOvLeiteValoresAnimais is not null)
                            entity.CodOvLeiteValoresAnimais = codOvLeiteValoresAnimais.RowId;

                        // Same translation for the animal category reference.
                        var codOvLeiteCategoriaAnimal = await _ovLeiteCategoriaAnimalRepository.Entity.AsNoTracking()
                           .FirstOrDefaultAsync(x => x.CodOvLeiteCategoriaAnimal == entity.CodOvLeiteCategoriaAnimalInt);
                        if (codOvLeiteCategoriaAnimal is not null)
                            entity.CodOvLeiteCategoriaAnimal = codOvLeiteCategoriaAnimal.RowId;

                        // The foreign keys are resolved before this branch so that the update
                        // copies the translated RowIds, not the mapped ones. RowId itself is not
                        // copied because it is the match key.
                        if (_entity is not null)
                        {
                            _entity.CodPropriedade = entity.CodPropriedade;
                            _entity.CodOvLeiteCategoriaAnimal = entity.CodOvLeiteCategoriaAnimal;
                            _entity.CodOvLeiteValoresAnimais = entity.CodOvLeiteValoresAnimais;
                            _entity.VlrUnitario = entity.VlrUnitario;
                            _entity.NuVidaUtil = entity.NuVidaUtil;
                            _entity.CodOvLeiteHisValoresAnimais = entity.CodOvLeiteHisValoresAnimais;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            // Update only queues the change; nothing is written until
                            // SaveChangesAsync after the loop.
                            _ovLeiteHisValoresAnimaisRepository.Context.Update(_entity);
                        }
                        else
                            await _ovLeiteHisValoresAnimaisRepository.Context.AddAsync(entity);
                    }

                    // One save per table: if it throws, the exception leaves the method before the
                    // counters and the final broadcasts run.
                    await _ovLeiteHisValoresAnimaisRepository.Context.SaveChangesAsync();
                }
            }
            // The counter is raised by the incoming item count, not by the number of rows actually
            // saved; for a null list it adds 0.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            // Two broadcasts follow: the overall progress first, then the per-table dictionary
            // with the new processed total.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Imports production lots, resolving only the property reference before the upsert.
        /// </summary>
        private async Task OvLeiteLoteProducao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.OV_LEITE_LOTE_PRODUCAO?.Count;
            infoProgressSync.ItemSinc = "OV_LEITE_LOTE_PRODUCAO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                var DTOs = resultSynchronization?.OV_LEITE_LOTE_PRODUCAO.Adapt<ICollection<OvLeiteLoteProducao>>();
                if (DTOs is not null)
                {
                    foreach (var entity in DTOs)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Untracked read by RowId; the later Update attaches this instance and
                        // writes all of its columns.
                        var _entity = await _ovLeiteLoteProducaoRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Replaces the sender's property code with the local Propriedade RowId
                        // when a matching row is found.
                        var codPropriedade = await _propriedadeRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                        if (codPropriedade is not null)
                            entity.CodPropriedade = codPropriedade.RowId;

                        // Copies the lot name, recommendation date and text, the resolved property
                        // RowId and the sync and change dates onto the stored row.
                        if (_entity is not null)
                        {
                            _entity.NmLoteProducao = entity.NmLoteProducao;
                            _entity.DatRecomendacao = entity.DatRecomendacao;
                            _entity.CodPropriedade = entity.CodPropriedade;
                            _entity.DscRecomendacao = entity.DscRecomendacao;
                            _entity.CodOvLeiteLoteProducao = entity.CodOvLeiteLoteProducao;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _ovLeiteLoteProducaoRepository.Context.Update(_entity);
                        }
                        else
                            await _ovLeiteLoteProducaoRepository.Context.AddAsync(entity);
                    }

                    // All adds and updates for this table are saved in this single call.
                    await _ovLeiteLoteProducaoRepository.Context.SaveChangesAsync();
                }
            }
            // Adds qtd (or 0) to the per-table and overall counters before they are broadcast.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Imports abortion reasons; this table has no foreign keys, so each item goes straight to
        /// the update-or-add step.
        /// </summary>
        private async Task OvLeiteMotivoAborto(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.OV_LEITE_MOTIVO_ABORTO?.Count;
            infoProgressSync.ItemSinc = "OV_LEITE_MOTIVO_ABORTO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                var DTOs = resultSynchronization?.OV_LEITE_MOTIVO_ABORTO.Adapt<ICollection<OvLeiteMotivoAborto>>();
                if (DTOs is not null)
                {
                    foreach (var entity in DTOs)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Matching is by RowId only; an item whose RowId is not found is added as
                        // a new row.
                        var _entity = await _ovLeiteMotivoAbortoRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        if (_entity is not null)
                        {
                            // Only the description, the code and the sync, deletion and change
                            // dates are copied onto the existing row.
                            _entity.DscMotivo = entity.DscMotivo;
                            _entity.CodOvLeiteMotivoAborto = entity.CodOvLeiteMotivoAborto;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _ovLeiteMotivoAbortoRepository.Context.Update(_entity);
                        }
                        else
                            await _ovLeiteMotivoAbortoRepository.Context.AddAsync(entity);
                    }

                    // Writes the queued adds and updates for this table at once.
                    await _ovLeiteMotivoAbortoRepository.Context.SaveChangesAsync();
                }
            }
            // Counters grow by the received count even when the list was empty or null (adding 0).
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Imports movement reasons, resolving the movement type reference before the upsert.
        /// </summary>
        private async Task OvLeiteMotivoMovimentacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.OV_LEITE_MOTIVO_MOVIMENTACAO?.Count;
            infoProgressSync.ItemSinc = "OV_LEITE_MOTIVO_MOVIMENTACAO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                var DTOs = resultSynchronization?.OV_LEITE_MOTIVO_MOVIMENTACAO.Adapt<ICollection<OvLeiteMotivoMovimentacao>>();
                if (DTOs is not null)
                {
                    foreach (var entity in DTOs)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        var _entity = await _ovLeiteMotivoMovimentacaoRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Translates the sender's movement type code into the local RowId; without
                        // a match the mapped CodOvLeiteTipoMovimentacao is kept.
                        var _ovLeiteTipoMovimentacao = await _ovLeiteTipoMovimentacaoRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodOvLeiteTipoMovimentacao == entity.CodOvLeiteTipoMovimentacaoInt);
                        if (_ovLeiteTipoMovimentacao is not null)
                            entity.CodOvLeiteTipoMovimentacao = _ovLeiteTipoMovimentacao.RowId;

                        // The update copies the resolved movement type, so the translation above
                        // must run first.
                        if (_entity is not null)
                        {
                            _entity.CodOvLeiteTipoMovimentacao = entity.CodOvLeiteTipoMovimentacao;
                            _entity.DscMotivo = entity.DscMotivo;
                            _entity.CodOvLeiteMotivoMovimentacao = entity.CodOvLeiteMotivoMovimentacao;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _ovLeiteMotivoMovimentacaoRepository.Context.Update(_entity);
                        }
                        else
                            await _ovLeiteMotivoMovimentacaoRepository.Context.AddAsync(entity);
                    }

                    // Single save for the whole batch of movement reasons.
                    await _ovLeiteMotivoMovimentacaoRepository.Context.SaveChangesAsync();
                }
            }
            // Same counter update as the other tables, keyed by the ItemSinc name set at the
            // start.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    #endregion
}
