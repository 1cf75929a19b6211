/*
 * Upserts four collections from a ResultSynchronizationDto into the database through EF Core:
 * product groups, recommendation groups, recommendation-group/activity links and indicator
 * configurations, one method per collection. Each method first sets the progress item name and
 * pushes progress to all SignalR clients. It then maps the DTOs with Mapster and, for each mapped
 * entity, reads any existing row without tracking, copies the incoming fields onto it and marks it
 * for update, or adds the new entity. It saves once per pass, adds the incoming count to the
 * shared counters and broadcasts both progress objects. Every row written in one run is stamped
 * with the same shared _dataSyncronization value.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Produtos;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {

        /// <summary>
        /// Product groups are upserted in two passes: roots (CodGrupoPaiInt == 0) are matched by
        /// RowId and saved first, then children are matched by CodGrupoProdutos and get their
        /// parent's RowId, so a root in this batch can be found as a parent.
        /// </summary>
        private async Task GrupoProdutos(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // qtd is null when the DTO or its list is null; null > 0 is false, so the import is
            // skipped and qtd ?? 0 adds zero to the counters below.
            var qtd = resultSynchronization?.GRUPO_PRODUTOS?.Count;

            // The same string is the key into infoSynchronizationDictionary at the end of the
            // method, so it must name an entry in that dictionary.
            infoProgressSync.ItemSinc = "GRUPO_PRODUTOS";
            // Sent before any work, so clients see which collection is running while QtdItensSinc
            // still holds the previous total.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                // Adapt returns new entity instances; the null check below covers a list that
                // became null after qtd was read.
                var items = resultSynchronization?.GRUPO_PRODUTOS?.Adapt<ICollection<GrupoProdutos>>();

                if (items != null)
                {
                    // Both lists are materialised with ToList, so each filter runs once, before
                    // any row is saved.
                    var itensSemPai = items.Where(x => x.CodGrupoPaiInt == 0).ToList();
                    var comPai = items.Where(x => x.CodGrupoPaiInt != 0).ToList();

                    foreach (var entity in itensSemPai)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // AsNoTracking returns a detached copy; Update then attaches it and marks
                        // every property modified, so columns not copied here are written back
                        // with the values just read.
                        var oldEntity = await _grupoProdutosRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        if (oldEntity != null)
                        {
                            // In this pass CodGrupoPai is copied as mapped; parent resolution
                            // happens only for rows with a non-zero CodGrupoPaiInt.
                            oldEntity.CodGrupoPai = entity.CodGrupoPai;
                            oldEntity.NmGrupoProdutos = entity.NmGrupoProdutos;
                            oldEntity.CodGrupoProdutos = entity.CodGrupoProdutos;

                            oldEntity.DatSincronizacao = _dataSyncronization;
                            oldEntity.DatAlteracao = entity.DatAlteracao;
                            oldEntity.DatExclusao = entity.DatExclusao;
                            _grupoProdutosRepository.Context.Update(oldEntity);
                        }
                        else
                        {
                            // AddAsync only tracks the entity; the insert happens at the
                            // SaveChangesAsync after the loop.
                            await _grupoProdutosRepository.Context.AddAsync(entity);
                        }
                    }
                    // Roots must reach the database before the child pass, because that pass looks
                    // up parents with database queries, which do not see added entities that are
                    // still unsaved.
                    await _grupoProdutosRepository.Context.SaveChangesAsync();

                    foreach (var entity in comPai)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Example: a child with CodGrupoPaiInt 10 and a stored row with
                        // CodGrupoProdutos 10 gets that row's RowId as CodGrupoPai. A parent that
                        // is itself a child added in this batch is still unsaved at this point and
                        // is not found.
                        var parenteEntity = await _grupoProdutosRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodGrupoProdutos == entity.CodGrupoPaiInt);
                        // When no parent row exists, CodGrupoPai keeps whatever value Mapster
                        // produced.
                        if (parenteEntity != null)
                        {
                            entity.CodGrupoPai = parenteEntity.RowId;
                        }

                        // Unlike the root pass, children are matched on CodGrupoProdutos rather
                        // than RowId; when several rows share the code, FirstOrDefault updates
                        // whichever one the query returns first.
                        var oldEntity = await _grupoProdutosRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodGrupoProdutos == entity.CodGrupoProdutos);
                        if (oldEntity != null)
                        {
                            oldEntity.CodGrupoPai = entity.CodGrupoPai;
                            oldEntity.NmGrupoProdutos = entity.NmGrupoProdutos;
                            oldEntity.CodGrupoProdutos = entity.CodGrupoProdutos;

                            oldEntity.DatSincronizacao = _dataSyncronization;
                            oldEntity.DatAlteracao = entity.DatAlteracao;
                            oldEntity.DatExclusao = entity.DatExclusao;
                            _grupoProdutosRepository.Context.Update(oldEntity);
                        }
                        else
                        {
                            await _grupoProdutosRepository.Context.AddAsync(entity);
                        }
                    }
                    // All child inserts and updates go out in this single call; an exception here
                    // propagates and skips the counter updates below.
                    await _grupoProdutosRepository.Context.SaveChangesAsync();
                }
            }

            // The counters grow by the number of received DTOs, not by the rows actually inserted
            // or updated.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Recommendation-group/activity links are matched by RowId and upserted without
        /// translating any codes; the three key fields are copied as mapped.
        /// </summary>
        private async Task GrupoRecomendacaoAtividade(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.GRUPO_RECOMENDACAO_ATIVIDADE?.Count;

            infoProgressSync.ItemSinc = "GRUPO_RECOMENDACAO_ATIVIDADE";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var items = resultSynchronization?.GRUPO_RECOMENDACAO_ATIVIDADE?.Adapt<ICollection<GrupoRecomendacaoAtividade>>();

                if (items != null)
                {
                    foreach (var entity in items)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // One query per incoming row; the detached result is reattached by Update,
                        // which marks all its properties modified.
                        var oldEntity = await _grupoRecomendacaoAtividadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        if (oldEntity != null)
                        {
                            oldEntity.CodAtividade = entity.CodAtividade;
                            oldEntity.CodGrupoRecomendacao = entity.CodGrupoRecomendacao;
                            oldEntity.CodGrupoRecomendAtiv = entity.CodGrupoRecomendAtiv;

                            oldEntity.DatSincronizacao = _dataSyncronization;
                            oldEntity.DatAlteracao = entity.DatAlteracao;
                            oldEntity.DatExclusao = entity.DatExclusao;
                            _grupoRecomendacaoAtividadeRepository.Context.Update(oldEntity);
                        }
                        else
                        {
                            await _grupoRecomendacaoAtividadeRepository.Context.AddAsync(entity);
                        }
                    }
                    // A single save per batch; for a relational provider EF Core wraps it in one
                    // transaction, and on failure the exception skips the counter and broadcast
                    // steps.
                    await _grupoRecomendacaoAtividadeRepository.Context.SaveChangesAsync();
                }
            }

            // The incoming count is added even when Adapt produced null and nothing was written.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Recommendation groups follow the same RowId-keyed upsert, copying only the description
        /// and code plus the three date fields.
        /// </summary>
        private async Task GrupoRecomendacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.GRUPO_RECOMENDACAO?.Count;

            infoProgressSync.ItemSinc = "GRUPO_RECOMENDACAO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var items = resultSynchronization?.GRUPO_RECOMENDACAO?.Adapt<ICollection<GrupoRecomendacao>>();

                if (items != null)
                {
                    foreach (var entity in items)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // The match is on RowId only; a row with a new RowId is inserted even if
                        // its CodGrupoRecomendacao already exists.
                        var oldEntity = await _grupoRecomendacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        if (oldEntity != null)
                        {
                            oldEntity.DscGrupoRecomendacao = entity.DscGrupoRecomendacao;
                            oldEntity.CodGrupoRecomendacao = entity.CodGrupoRecomendacao;

                            oldEntity.DatSincronizacao = _dataSyncronization;
                            oldEntity.DatAlteracao = entity.DatAlteracao;
                            oldEntity.DatExclusao = entity.DatExclusao;
                            _grupoRecomendacaoRepository.Context.Update(oldEntity);
                        }
                        else
                        {
                            await _grupoRecomendacaoRepository.Context.AddAsync(entity);
                        }
                    }
                    await _grupoRecomendacaoRepository.Context.SaveChangesAsync();
                }
            }

            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Indicator configurations are matched by RowId, but first eight integer source codes (the
        /// ...Int properties) are translated into the RowIds of the referenced indicator, activity,
        /// group, subgroup and item rows. Each translation only overwrites the mapped reference
        /// when a matching row exists.
        /// </summary>
        private async Task IndicadorConfig(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.INDICADOR_CONFIG?.Count;

            infoProgressSync.ItemSinc = "INDICADOR_CONFIG";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var items = resultSynchronization?.INDICADOR_CONFIG?.Adapt<ICollection<IndicadorConfig>>();

                if (items != null)
                {
                    foreach (var entity in items)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // The existing row is read before the references are translated; the
                        // translated values reach it through the copy step below.
                        var oldEntity = await _indicadorConfigRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Example: CodIndicadorInt 5 with a stored indicator whose CodIndicador is
                        // 5 sets CodIndicador to that indicator's RowId. With no match, the mapped
                        // value stays. Each incoming row costs nine queries in total.
                        var Indicador = await _indicadorRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodIndicador == entity.CodIndicadorInt);
                        if (Indicador != null)
                        {
                            entity.CodIndicador = Indicador.RowId;
                        }

                        var Atividade = await _atividadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                        if (Atividade != null)
                        {
                            entity.CodAtividade = Atividade.RowId;
                        }

                        // The In and Not references of a pair both query the same repository, each
                        // with its own source code.
                        var GrupoIn = await _grupoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodGrupo == entity.CodGrupoInInt);
                        if (GrupoIn != null)
                        {
                            entity.CodGrupoIn = GrupoIn.RowId;
                        }

                        var GrupoNot = await _grupoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodGrupo == entity.CodGrupoNotInt);
                        if (GrupoNot != null)
                        {
                            entity.CodGrupoNot = GrupoNot.RowId;
                        }

                        // Subgroups are resolved through _subGrupoRepository by CodSubgrupo, in
                        // the same way as groups.
                        var SubgrupoIn = await _subGrupoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSubgrupo == entity.CodSubgrupoInInt);
                        if (SubgrupoIn != null)
                        {
                            entity.CodSubgrupoIn = SubgrupoIn.RowId;
                        }

                        var SubgrupoNot = await _subGrupoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSubgrupo == entity.CodSubgrupoNotInt);
                        if (SubgrupoNot != null)
                        {
                            entity.CodSubgrupoNot = SubgrupoNot.RowId;
                        }

                        // Item references come last; their order against the other lookups does
                        // not matter, since each one writes a different property.
                        var ItemIn = await _itemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodItem == entity.CodItemInInt);
                        if (ItemIn != null)
                        {
                            entity.CodItemIn = ItemIn.RowId;
                        }

                        var ItemNot = await _itemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodItem == entity.CodItemNotInt);
                        if (ItemNot != null)
                        {
                            entity.CodItemNot = ItemNot.RowId;
                        }

                        // Every translated reference is copied onto the stored row, together with
                        // DscVariavel and CodIndicadorConfig. The incoming DatExclusao and
                        // DatAlteracao replace the stored values.
                        if (oldEntity != null)
                        {
                            oldEntity.DscVariavel = entity.DscVariavel;
                            oldEntity.CodIndicador = entity.CodIndicador;
                            oldEntity.CodAtividade = entity.CodAtividade;
                            oldEntity.CodGrupoIn = entity.CodGrupoIn;
                            oldEntity.CodGrupoNot = entity.CodGrupoNot;
                            oldEntity.CodSubgrupoIn = entity.CodSubgrupoIn;
                            oldEntity.CodItemIn = entity.CodItemIn;
                            oldEntity.CodItemNot = entity.CodItemNot;
                            oldEntity.CodSubgrupoNot = entity.CodSubgrupoNot;
                            oldEntity.CodIndicadorConfig = entity.CodIndicadorConfig;

                            oldEntity.DatSincronizacao = _dataSyncronization;
                            oldEntity.DatExclusao = entity.DatExclusao;
                            oldEntity.DatAlteracao = entity.DatAlteracao;
                            _indicadorConfigRepository.Context.Update(oldEntity);
                        }
                        else
                        {
                            // A new configuration is inserted with whatever references were
                            // resolved; unmatched ones keep their mapped values.
                            await _indicadorConfigRepository.Context.AddAsync(entity);
                        }
                    }
                    // Inserts and updates for the whole collection are committed together here,
                    // after all lookups have finished.
                    await _indicadorConfigRepository.Context.SaveChangesAsync();
                }
            }

            // As in the other methods, the counters and the two broadcasts run only when no
            // earlier step has thrown.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    }
}
