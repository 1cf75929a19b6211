/*
 * Imports batches of records received during synchronization into the local database, one table
 * per method: visit sheep and goat milk indicators, products, project activities, projects and
 * property area history. Each method maps the incoming DTO list to entities with Mapster and
 * resolves foreign keys from incoming integer codes to local RowId values. It then either copies
 * fields onto the stored row or adds a new one, and saves the table with a single
 * SaveChangesAsync. Every method stamps rows with the shared _dataSyncronization value and pushes
 * progress to all SignalR clients before and after the work. Key lookups only find rows already
 * saved, so referenced tables such as visits, active principles, product groups and property areas
 * have to be imported before the tables that point to them.
 */
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Domain.Entities.Produtos;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System.Collections.Generic;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        #region Methods
        /// <summary>
        /// Upserts visit indicator rows. An incoming row is matched first by RowId and, failing
        /// that, by visit, so a row with an unknown RowId updates the latest not-deleted indicator
        /// of the same visit instead of adding another one.
        /// </summary>
        private async Task VisitaIndicadorOvLeite(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // This is null when the result or its list is null. A null count makes qtd > 0 false
            // and adds zero to the counters below.
            var qtd = resultSynchronization?.VISITA_INDICADOR_OV_LEITE?.Count;
            infoProgressSync.ItemSinc = "VISITA_INDICADOR_OV_LEITE";
            // Announces the table being processed before any database work, so clients see it even
            // when the list is empty.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                // Mapster builds new entity instances from the DTOs, and none of them is tracked
                // until it is added.
                var entities = resultSynchronization?.VISITA_INDICADOR_OV_LEITE?.Adapt<ICollection<VisitaIndicadorOvLeite>>();
                if (entities is not null)
                {
                    foreach (var entity in entities)
                    {
                        // Stamped before the branch so the insert path carries the sync time; the
                        // update path sets it again on the stored row.
                        entity.DatSincronizacao = _dataSyncronization;

                        // Translates the visit code carried as an integer into the local visit
                        // RowId. When no visit matches, CodVisita keeps the value Mapster mapped,
                        // and the fallback lookup below uses that value.
                        var visita = await _visitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodVisita == entity.CodVisitaInt);
                        if (visita is not null)
                        {
                            entity.CodVisita = visita.RowId;
                        }
                        // Both lookups use AsNoTracking against the database, so rows added or
                        // changed earlier in this loop are not seen until SaveChangesAsync runs.
                        var oldEntity = await _visitaIndicadorOvLeiteRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        if (oldEntity is null)
                        {
                            // Runs when the RowId is unknown and takes the not-deleted row of the
                            // same visit with the newest DatAlteracao, then the newest
                            // DatInclusao. For example, with live rows A and B for one visit where
                            // A has the later DatAlteracao, A is chosen; rows with DatExclusao set
                            // are never chosen.
                            oldEntity = await _visitaIndicadorOvLeiteRepository.Entity.AsNoTracking()
                                .Where(x => x.CodVisita == entity.CodVisita && x.DatExclusao == null)
                                .OrderByDescending(x => x.DatAlteracao)
                                .ThenByDescending(x => x.DatInclusao)
                                .FirstOrDefaultAsync();
                        }
                        if (oldEntity is not null)
                        {
                            // A row already updated earlier in this batch is reused, so only one
                            // instance per key is attached.
                            oldEntity = _visitaIndicadorOvLeiteRepository.Context.Set<VisitaIndicadorOvLeite>().Local.FirstOrDefault(x => x.RowId == oldEntity.RowId) ?? oldEntity;
                            // The stored row keeps its own RowId. When it was found through the
                            // visit fallback, the incoming RowId is dropped and the stored key is
                            // what remains in the database.
                            oldEntity.CodVisita = entity.CodVisita;

                            oldEntity.NuProducaoLeite = entity.NuProducaoLeite;
                            oldEntity.NuMatrizesSecas = entity.NuMatrizesSecas;
                            oldEntity.NuFem6Acima = entity.NuFem6Acima;
                            oldEntity.NuReprodutores = entity.NuReprodutores;
                            oldEntity.NuMachos3A6 = entity.NuMachos3A6;
                            oldEntity.NuMatrizesLactacao = entity.NuMatrizesLactacao;
                            oldEntity.NuFem3A6 = entity.NuFem3A6;
                            oldEntity.NuFem0A3 = entity.NuFem0A3;
                            oldEntity.NuRufioes = entity.NuRufioes;
                            oldEntity.NuMatrizesAdultas = entity.NuMatrizesAdultas;
                            oldEntity.NuMachos0A3 = entity.NuMachos0A3;
                            oldEntity.NuMachos6Acima = entity.NuMachos6Acima;
                            oldEntity.CodVisitaIndicadorOvLeite = entity.CodVisitaIndicadorOvLeite;

                            // DatExclusao and DatAlteracao come from the incoming row, so a
                            // deletion recorded remotely arrives here as a date on the row rather
                            // than as a removed row.
                            oldEntity.DatSincronizacao = _dataSyncronization;
                            oldEntity.DatExclusao = entity.DatExclusao;
                            oldEntity.DatAlteracao = entity.DatAlteracao;

                            // Update attaches the row if it is not tracked and marks every
                            // property as modified, so all columns are written on save, not only
                            // the ones copied above.
                            _visitaIndicadorOvLeiteRepository.Context.Update(oldEntity);
                        }
                        else
                        {
                            // Added as a new row carrying the RowId and fields mapped from the
                            // DTO.
                            await _visitaIndicadorOvLeiteRepository.Context.AddAsync(entity);
                        }
                    }
                    // One save for the whole table. With a relational provider the batch is
                    // written in a single transaction, and if it throws, the exception leaves the
                    // method before the counters and progress below are updated.
                    await _visitaIndicadorOvLeiteRepository.Context.SaveChangesAsync();
                }

            }
            // Counts every received record, whether it was inserted or updated. For example, 5
            // DTOs of which 2 already existed add 5 to both QuantidadeProcessada and QtdItensSinc.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            // This is a second push after the counters change, and GetProgressItensSync sends the
            // per-table dictionary alongside the overall progress.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts products by RowId. The active principle and product group are resolved from
        /// their integer codes before either branch runs, so both the insert and the update use the
        /// resolved keys.
        /// </summary>
        private async Task Produto(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.PRODUTO?.Count;
            infoProgressSync.ItemSinc = "PRODUTO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                var entities = resultSynchronization?.PRODUTO?.Adapt<ICollection<Produto>>();
                if (entities is not null)
                {
                    foreach (var entity in entities)
                    {

                        entity.DatSincronizacao = _dataSyncronization;
                        // Only reads the stored product, so running it before the foreign key
                        // lookups does not affect their result.
                        var _entity = await _produtoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // When no active principle has the code in CodPrincipioAtivoInt,
                        // CodPrincipioAtivo keeps the mapped value and is copied onto the stored
                        // row as it is.
                        var principioAtivo = await _principioAtivoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPrincipioAtivo == entity.CodPrincipioAtivoInt);
                        if (principioAtivo is not null)
                        {
                            entity.CodPrincipioAtivo = principioAtivo.RowId;
                        }

                        // The product group is resolved the same way from CodGrupoProdutosInt, and
                        // the mapped value stays when no group matches.
                        var grupoProdutos = await _grupoProdutosRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodGrupoProdutos == entity.CodGrupoProdutosInt);
                        if (grupoProdutos is not null)
                        {
                            entity.CodGrupoProdutos = grupoProdutos.RowId;
                        }

                        // Only the name, group, active principle, code and date fields are
                        // overwritten; the other columns keep their stored values even though
                        // Update writes them all.
                        if (_entity is not null)
                        {
                            _entity.NmProduto = entity.NmProduto;
                            _entity.CodGrupoProdutos = entity.CodGrupoProdutos;
                            _entity.CodPrincipioAtivo = entity.CodPrincipioAtivo;
                            _entity.CodProduto = entity.CodProduto;

                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _produtoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _produtoRepository.Context.AddAsync(entity);
                        }
                    }
                    await _produtoRepository.Context.SaveChangesAsync();
                }
            }
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts project-activity links by RowId. CodAtividade and CodProjeto are copied as
        /// received, with no lookup to translate them to local RowId values.
        /// </summary>
        private async Task ProjetoAtividade(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.PROJETO_ATIVIDADE?.Count;
            infoProgressSync.ItemSinc = "PROJETO_ATIVIDADE";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                var entities = resultSynchronization?.PROJETO_ATIVIDADE?.Adapt<ICollection<ProjetoAtividade>>();
                if (entities is not null)
                {
                    foreach (var entity in entities)
                    {
                        var _entity = await _projetoAtividadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        if (_entity is not null)
                        {
                            // The sync time is set inside each branch rather than on the incoming
                            // entity first, and both paths end up stamped with
                            // _dataSyncronization.
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.CodAtividade = entity.CodAtividade;
                            _entity.CodProjeto = entity.CodProjeto;

                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _projetoAtividadeRepository.Context.Update(_entity);
                        }
                        else
                        {
                            entity.DatSincronizacao = _dataSyncronization;
                            await _projetoAtividadeRepository.Context.AddAsync(entity);
                        }
                    }
                    await _projetoAtividadeRepository.Context.SaveChangesAsync();
                }
            }
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts projects by RowId, copying descriptive fields, status flags, project dates,
        /// activity and code from the incoming row onto the stored one. No foreign key is resolved
        /// here.
        /// </summary>
        private async Task Projeto(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.PROJETO?.Count;
            infoProgressSync.ItemSinc = "PROJETO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                var entities = resultSynchronization?.PROJETO?.Adapt<ICollection<Projeto>>();
                if (entities is not null)
                {
                    foreach (var entity in entities)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        var _entity = await _projetoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        if (_entity is not null)
                        {
                            _entity.NmProjeto = entity.NmProjeto;
                            _entity.StAbcCerrado = entity.StAbcCerrado;
                            _entity.StAtivo = entity.StAtivo;
                            _entity.CoProjetoRezolve = entity.CoProjetoRezolve;
                            _entity.DatInicioProjeto = entity.DatInicioProjeto;
                            _entity.DatPrevisaoFimProjeto = entity.DatPrevisaoFimProjeto;
                            _entity.DatInicioProjeto = entity.DatInicioProjeto;
                            _entity.DatEncerramentoProjeto = entity.DatEncerramentoProjeto;
                            _entity.DscProjeto = entity.DscProjeto;
                            _entity.CodAtividade = entity.CodAtividade;
                            _entity.CodProjeto = entity.CodProjeto;

                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            // Every field copied above, plus the sync stamp and the incoming
                            // deletion and alteration dates, is written by the table's single
                            // SaveChangesAsync.
                            _projetoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // New projects keep the RowId, CodAtividade and CodProjeto mapped from
                            // the DTO.
                            await _projetoRepository.Context.AddAsync(entity);
                        }
                    }
                    await _projetoRepository.Context.SaveChangesAsync();
                }

            }
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts property area history rows by RowId, first translating the property area code
        /// into its local RowId.
        /// </summary>
        private async Task HisPropriedadeArea(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.HIS_PROPRIEDADE_AREA?.Count;
            infoProgressSync.ItemSinc = "HIS_PROPRIEDADE_AREA";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                var entities = resultSynchronization?.HIS_PROPRIEDADE_AREA?.Adapt<ICollection<HisPropriedadeArea>>();
                if (entities is not null)
                {
                    foreach (var entity in entities)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        var _entity = await _hisPropriedadeAreaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // When no property area has the code in CodPropriedadeAreaInt,
                        // CodPropriedadeArea keeps the value Mapster mapped.
                        var propriedadeArea = await _propriedadeAreaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedadeArea == entity.CodPropriedadeAreaInt);
                        if (propriedadeArea is not null)
                        {
                            entity.CodPropriedadeArea = propriedadeArea.RowId;
                        }

                        // Only the insert path uses the resolved CodPropriedadeArea. The update
                        // branch below does not copy it, so a stored row stays linked to the
                        // property area it already had.
                        if (_entity is null)
                        {
                            await _hisPropriedadeAreaRepository.Context.AddAsync(entity);
                        }
                        else
                        {
                            // Area figures, land value, activation dates and the leased flag each
                            // replace the stored value field by field, with no merging of old and
                            // new values.
                            _entity.DatAtivacao = entity.DatAtivacao;
                            _entity.DatInativacao = entity.DatInativacao;
                            _entity.NuAreaTotal = entity.NuAreaTotal;
                            _entity.NuAreaAcudesRepresas = entity.NuAreaAcudesRepresas;
                            _entity.NuAreaBenfeitorias = entity.NuAreaBenfeitorias;
                            _entity.NuAreaEstradas = entity.NuAreaEstradas;
                            _entity.NuAreaApp = entity.NuAreaApp;
                            _entity.NuAreaReservaLegal = entity.NuAreaReservaLegal;
                            _entity.NuAreaAtividadesProdutivas = entity.NuAreaAtividadesProdutivas;
                            _entity.NuAreaOutrasAtividades = entity.NuAreaOutrasAtividades;
                            _entity.VlrTerraNua = entity.VlrTerraNua;
                            _entity.NuAreaPecuaria = entity.NuAreaPecuaria;
                            _entity.NuAreaAgricultura = entity.NuAreaAgricultura;
                            _entity.NuAreaVegetacaoNativa = entity.NuAreaVegetacaoNativa;
                            _entity.NuGraosCereais = entity.NuGraosCereais;
                            _entity.NuAreaNaoAgricola = entity.NuAreaNaoAgricola;
                            _entity.FlgArrendada = entity.FlgArrendada;
                            _entity.CodHisPropriedadeArea = entity.CodHisPropriedadeArea;

                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _hisPropriedadeAreaRepository.Context.Update(_entity);
                        }
                    }
                    await _hisPropriedadeAreaRepository.Context.SaveChangesAsync();
                }

            }
            // Same counter and progress updates as the other tables, keyed by the ItemSinc value
            // set at the start of the method.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        #endregion
    }
}
