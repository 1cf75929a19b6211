/*
 * Copies five kinds of downloaded records from a ResultSynchronizationDto into the local database:
 * event types, movement types, movement operation types, use types and per-category animal values.
 * Each method follows the same path: announce the list name over the SignalR hub, map the DTO list
 * to entities with Mapster, upsert each entity by RowId, save once, then add the list size to the
 * shared counters and push progress again. Every row is stamped with the shared
 * _dataSyncronization value. The event type and animal value imports also turn incoming integer
 * codes into local RowId foreign keys before saving.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        /// <summary>
        /// Upserts the event type list; unlike the movement, operation and use type imports, it
        /// first resolves each row's property code into the local property RowId.
        /// </summary>
        private async Task OvLeiteTipoEventoSanitario(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // qtd is null when either the DTO or its list is null, so the later GetValueOrDefault
            // calls add 0 in that case.
            int? qtd = resultSynchronization?.OV_LEITE_TIPO_EVENTO_SANITARIO?.Count;
            // nameof is evaluated at compile time and never dereferences resultSynchronization, so
            // this gives the list name even when the DTO is null; the same string is later used as
            // the key into infoSynchronizationDictionary.
            infoProgressSync.ItemSinc = nameof(resultSynchronization.OV_LEITE_TIPO_EVENTO_SANITARIO);
            // The first notification only tells clients which list is now being processed; the
            // counters are not yet changed.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            // A lifted comparison with null is false, so a null or empty list skips all database
            // work but still reaches the counter updates below.
            if (qtd > 0)
            {
                // Mapster builds new, untracked entity instances from the DTO items; these are
                // inserted directly when no stored row matches.
                ICollection<OvLeiteTipoEventoSanitario>? entityList = resultSynchronization?.OV_LEITE_TIPO_EVENTO_SANITARIO?.Adapt<ICollection<OvLeiteTipoEventoSanitario>>();

                if (entityList is not null)
                {
                    foreach (OvLeiteTipoEventoSanitario entity in entityList)
                    {
                        // New and updated rows share the same timestamp for the whole
                        // synchronization run.
                        entity.DatSincronizacao = _dataSyncronization;

                        // The existing row is read without tracking, so the copy below has no
                        // effect on the database until Update attaches it.
                        OvLeiteTipoEventoSanitario? _entity = await _ovLeiteTipoEventoSanitarioRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // The incoming integer CodPropriedadeInt is matched against
                        // Propriedade.CodPropriedade; for example, an item with CodPropriedadeInt
                        // 12 gets the RowId of the property whose code is 12.
                        var _propriedade = await _propriedadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);

                        // With no matching property, CodPropriedade keeps whatever value Mapster
                        // produced.
                        if (_propriedade is not null)
                            entity.CodPropriedade = _propriedade.RowId;

                        // This lookup must run after the property is resolved, because the update
                        // copies entity.CodPropriedade, which is the resolved RowId.
                        if (_entity is not null)
                        {
                            _entity.CodPropriedade = entity.CodPropriedade;
                            _entity.DscTipoEventoSanitario = entity.DscTipoEventoSanitario;
                            _entity.CodOvLeiteTipoEventoSanitario = entity.CodOvLeiteTipoEventoSanitario;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            // Update attaches the detached row and marks all its properties
                            // modified, so every column is written, not only the copied fields.
                            _ovLeiteTipoEventoSanitarioRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // Items whose RowId is not yet stored are inserted as they arrived,
                            // keeping the sender's RowId.
                            await _ovLeiteTipoEventoSanitarioRepository.Context.AddAsync(entity);
                        }
                    }
                    // One SaveChangesAsync call writes the whole list; if it throws, the counters
                    // and final notifications below are skipped.
                    await _ovLeiteTipoEventoSanitarioRepository.Context.SaveChangesAsync();
                }
            }



            // The count added is the number of items received, whether each was inserted or
            // updated; a list of 5 adds 5, a null list adds 0.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
            infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();

            // The second pair of notifications sends the updated overall count and the per-list
            // dictionary.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts the movement type list by RowId; it has no foreign keys to resolve, so only the
        /// name, code and date fields are copied onto an existing row.
        /// </summary>
        private async Task OvLeiteTipoMovimentacao(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            int? qtd = resultSynchronization?.OV_LEITE_TIPO_MOVIMENTACAO?.Count;
            infoProgressSync.ItemSinc = nameof(resultSynchronization.OV_LEITE_TIPO_MOVIMENTACAO);
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                ICollection<OvLeiteTipoMovimentacao>? entityList = resultSynchronization?.OV_LEITE_TIPO_MOVIMENTACAO?.Adapt<ICollection<OvLeiteTipoMovimentacao>>();

                if (entityList is not null)
                {
                    foreach (OvLeiteTipoMovimentacao entity in entityList)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Each item costs one query, so a list of n items makes n lookups before
                        // the single save.
                        OvLeiteTipoMovimentacao? _entity = await _ovLeiteTipoMovimentacaoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        if (_entity is not null)
                        {
                            _entity.NmTipoMovimentacao = entity.NmTipoMovimentacao;
                            _entity.CodOvLeiteTipoMovimentacao = entity.CodOvLeiteTipoMovimentacao;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            // Only the listed fields are overwritten; other columns of the stored
                            // row keep the values read by the untracked query.
                            _ovLeiteTipoMovimentacaoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // New rows are queued in the context and written by the save after the
                            // loop.
                            await _ovLeiteTipoMovimentacaoRepository.Context.AddAsync(entity);
                        }
                    }
                    await _ovLeiteTipoMovimentacaoRepository.Context.SaveChangesAsync();
                }
            }



            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
            infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts the movement operation type list; it works like the movement type import,
        /// copying DscNome instead of a type name.
        /// </summary>
        private async Task OvLeiteTipoOperacaoMovimentacao(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            int? qtd = resultSynchronization?.OV_LEITE_TIPO_OPERACAO_MOVIMENTACAO?.Count;
            infoProgressSync.ItemSinc = nameof(resultSynchronization.OV_LEITE_TIPO_OPERACAO_MOVIMENTACAO);
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                ICollection<OvLeiteTipoOperacaoMovimentacao>? entityList = resultSynchronization?.OV_LEITE_TIPO_OPERACAO_MOVIMENTACAO?.Adapt<ICollection<OvLeiteTipoOperacaoMovimentacao>>();

                if (entityList is not null)
                {
                    foreach (OvLeiteTipoOperacaoMovimentacao entity in entityList)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        OvLeiteTipoOperacaoMovimentacao? _entity = await _ovLeiteTipoOperacaoMovimentacaoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // A match on RowId means the row exists locally, so its name, code,
                        // exclusion and change dates take the incoming values.
                        if (_entity is not null)
                        {
                            _entity.DscNome = entity.DscNome;
                            _entity.CodOvLeiteTipoOperacaoMovimentacao = entity.CodOvLeiteTipoOperacaoMovimentacao;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _ovLeiteTipoOperacaoMovimentacaoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _ovLeiteTipoOperacaoMovimentacaoRepository.Context.AddAsync(entity);
                        }
                    }
                    // The save covers every insert and update queued by the loop in one call.
                    await _ovLeiteTipoOperacaoMovimentacaoRepository.Context.SaveChangesAsync();
                }
            }



            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
            infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts the use type list with the same steps as the operation type import.
        /// </summary>
        private async Task OvLeiteTipoUso(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            int? qtd = resultSynchronization?.OV_LEITE_TIPO_USO?.Count;
            infoProgressSync.ItemSinc = nameof(resultSynchronization.OV_LEITE_TIPO_USO);
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                ICollection<OvLeiteTipoUso>? entityList = resultSynchronization?.OV_LEITE_TIPO_USO?.Adapt<ICollection<OvLeiteTipoUso>>();

                if (entityList is not null)
                {
                    foreach (OvLeiteTipoUso entity in entityList)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        OvLeiteTipoUso? _entity = await _ovLeiteTipoUsoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // DatExclusao is copied like any other field, so an exclusion date sent by
                        // the source is stored on the local row as is.
                        if (_entity is not null)
                        {
                            _entity.DscNome = entity.DscNome;
                            _entity.CodOvLeiteTipoUso = entity.CodOvLeiteTipoUso;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _ovLeiteTipoUsoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _ovLeiteTipoUsoRepository.Context.AddAsync(entity);
                        }
                    }
                    await _ovLeiteTipoUsoRepository.Context.SaveChangesAsync();
                }
            }



            // The key comes from the nameof value set at the start, so the counters for this list
            // are the ones increased.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
            infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts the animal value list, resolving two foreign keys per item, property and animal
        /// category, before the insert or update.
        /// </summary>
        private async Task OvLeiteValoresAnimais(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            int? qtd = resultSynchronization?.OV_LEITE_VALORES_ANIMAIS?.Count;
            infoProgressSync.ItemSinc = nameof(resultSynchronization.OV_LEITE_VALORES_ANIMAIS);
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                ICollection<OvLeiteValoresAnimais>? entityList = resultSynchronization?.OV_LEITE_VALORES_ANIMAIS?.Adapt<ICollection<OvLeiteValoresAnimais>>();

                if (entityList is not null)
                {
                    foreach (OvLeiteValoresAnimais entity in entityList)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        OvLeiteValoresAnimais? _entity = await _ovLeiteValoresAnimaisRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Each item makes three queries: its own row, its property and its
                        // category.
                        Propriedade? _propriedade = await _propriedadeRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);

                        if (_propriedade is not null)
                            entity.CodPropriedade = _propriedade.RowId;

                        // The category lookup matches the incoming integer code to the stored
                        // category code, so it only succeeds when that category row is already in
                        // the local database.
                        OvLeiteCategoriaAnimal? _ovLeiteCategoriaAnimal = await _ovLeiteCategoriaAnimalRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteCategoriaAnimal == entity.CodOvLeiteCategoriaAnimalInt);

                        // As with the property, an unmatched category leaves
                        // CodOvLeiteCategoriaAnimal at the value Mapster produced.
                        if (_ovLeiteCategoriaAnimal is not null)
                            entity.CodOvLeiteCategoriaAnimal = _ovLeiteCategoriaAnimal.RowId;

                        // Both resolved keys are copied onto the stored row together with its
                        // useful life and unit value.
                        if (_entity is not null)
                        {
                            _entity.CodPropriedade = entity.CodPropriedade;
                            _entity.NuVidaUtil = entity.NuVidaUtil;
                            _entity.VlrUnitario = entity.VlrUnitario;
                            _entity.CodOvLeiteCategoriaAnimal = entity.CodOvLeiteCategoriaAnimal;
                            _entity.CodOvLeiteValoresAnimais = entity.CodOvLeiteValoresAnimais;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _ovLeiteValoresAnimaisRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _ovLeiteValoresAnimaisRepository.Context.AddAsync(entity);
                        }
                    }
                    // All queued animal value changes are written at once; on failure this list's
                    // counters are not increased.
                    await _ovLeiteValoresAnimaisRepository.Context.SaveChangesAsync();
                }
            }

            

            // The counters grow by the received count even when some items found no property or
            // category.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
            infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();

            // Clients get the final count for this list before the next import sets a new list
            // name.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

    }
}
