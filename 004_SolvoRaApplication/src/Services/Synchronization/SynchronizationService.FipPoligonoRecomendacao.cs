/*
 * Imports batches of FIP records from a synchronization result into the local database, one table
 * per method, and reports progress to clients over SignalR. Each method maps its DTO list to
 * domain entities with Mapster and looks up an existing row by RowId. It replaces each foreign key
 * with the RowId of the parent found by its integer code, then updates the stored row or adds the
 * new one, saving once per table. Parent lookups query the database, so parent tables must already
 * be synchronized and saved before their children run. All methods share _dataSyncronization as
 * the sync timestamp, plus the two progress objects, which they raise by the incoming count and
 * broadcast.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Application.Hubs;
using Mapster;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        #region private methods

        /// <summary>
        /// Upserts FIP_HIS_POLIGONO history rows, but only those whose property and polygon both
        /// resolve to existing rows; the area link is optional. A record whose property or polygon
        /// is not found is neither added nor updated, and nothing is reported for it.
        /// </summary>
        private async Task FipHisPoligono(ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
        {

            // Null when the result or its list is null; the lifted comparison qtd > 0 is then
            // false, and the progress step adds zero through qtd ?? 0.
            var qtd = resultSynchronization?.FIP_HIS_POLIGONO?.Count;
            // ItemSinc is also the key into infoSynchronizationDictionary at the end of the
            // method, so it must match that dictionary's entry for this table.
            infoProgressSync.ItemSinc = "FIP_HIS_POLIGONO";
            // Announces the current table before any work, so clients see it even when the batch
            // is empty.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            // Null or empty input skips the mapping, the lookups and the save, and goes straight
            // to the progress update.
            if (qtd > 0)
            {
                // Converte string para GUID e os relacionamentos internos (PK FK) existentes na tabela.
                var lista = resultSynchronization?.FIP_HIS_POLIGONO?.Adapt<ICollection<SolvoRa.Domain.Entities.Fip.FipHisPoligono>>();

                if (lista != null)
                {
                    // Every lookup in this loop uses AsNoTracking and reads the database, so rows
                    // added earlier in the same loop stay invisible until the SaveChangesAsync
                    // after it. Two records with the same RowId in one batch therefore both reach
                    // AddAsync, and the context refuses to track the second instance with that
                    // key.
                    foreach (var entity in lista)
                    {
                        // Obtem a data de Sincronização 
                        entity.DatSincronizacao = _dataSyncronization;
                        // Obtém Entity
                        var _entity = await _fipHisPoligonoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Obtém Entidade com a nova PK 
                        // PROPRIEDADE
                        var propriedade = await _propriedadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);

                        // Satisfaz a restrição da Chave estrangeira
                        if (propriedade is not null)
                        {
                            // The source's integer code CodPropriedadeInt is swapped for the local
                            // property's RowId, the value the foreign key column holds.
                            entity.CodPropriedade = propriedade.RowId;
                            // FIP_AREA
                            var fipArea = await _fipAreaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodFipArea == entity.CodFipAreaInt);
                            // A missing area leaves CodFipArea as the mapping produced it and does
                            // not block the save, unlike the property and polygon checks around
                            // it.
                            if (fipArea is not null)
                            {
                                entity.CodFipArea = fipArea.RowId;
                            }
                            // Polygon lookup by CodFipPoligonoInt only finds rows already saved,
                            // so FIP_POLIGONO must be synchronized and saved before this table.
                            var fipPoligono = await _fipPoligonoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodFipPoligono == entity.CodFipPoligonoInt);
                            if (fipPoligono is not null)
                            {
                                // Reaching here means both required parents resolved; only now is
                                // the record queued for insert or update.
                                entity.CodFipPoligono = fipPoligono.RowId;
                                // Sincronizar
                                if (_entity is null)
                                {
                                    // New row: the mapped entity is tracked as Added with its
                                    // incoming RowId, the resolved keys and the sync timestamp set
                                    // above.
                                    await _fipHisPoligonoRepository.Context.AddAsync(entity);
                                }
                                else
                                {
                                    // Altera o estado da entidade para atttached.
                                    _entity.CodFipArea = entity.CodFipArea;
                                    _entity.CodPropriedade = entity.CodPropriedade;
                                    _entity.FeatureJson = entity.FeatureJson;
                                    _entity.KmlFileData = entity.KmlFileData;
                                    _entity.CodFipHisPoligono = entity.CodFipHisPoligono;
                                    _entity.DatSincronizacao = _dataSyncronization;
                                    _entity.DatExclusao = entity.DatExclusao;
                                    _entity.DatAlteracao = entity.DatAlteracao;
                                    // _entity was read with AsNoTracking, so it is detached;
                                    // Update attaches it and marks all its properties modified,
                                    // writing the whole row. Copying the incoming values onto the
                                    // loaded row, rather than updating the mapped entity, keeps
                                    // every column not copied above at its stored value.
                                    _fipHisPoligonoRepository.Context.Update(_entity);
                                }
                            }


                        }
                    }
                    // Aplica Context.SaveChangesAsync
                    await _fipHisPoligonoRepository.Context.SaveChangesAsync();
                }
            }
            // Incrementa Progresso sincronização
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            // Both counters grow by the incoming count, not the number saved: with 5 records of
            // which 2 lack a matching polygon, 3 rows are written, yet QtdItensSinc and
            // QuantidadeProcessada still grow by 5.
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            // Sends the overall progress and then the per-table dictionary to all connected
            // clients.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts FIP_POLIGONO rows. Unlike the history method, every record is saved whether or
        /// not its property and area are found; an unresolved link keeps the value the mapping
        /// produced.
        /// </summary>
        private async Task FipPoligono(ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
        {

            var qtd = resultSynchronization?.FIP_POLIGONO?.Count;
            infoProgressSync.ItemSinc = "FIP_POLIGONO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            // Same null and empty handling as the history method: nothing is mapped or saved, and
            // the counters grow by zero.
            if (qtd > 0)
            {
                // Converte string para GUID e os relacionamentos internos (PK FK) existentes na tabela.
                var lista = resultSynchronization?.FIP_POLIGONO?.Adapt<ICollection<SolvoRa.Domain.Entities.Fip.FipPoligono>>();

                if (lista != null)
                {
                    foreach (var entity in lista)
                    {
                        // Obtem a data de Sincronização 
                        entity.DatSincronizacao = _dataSyncronization;
                        // Obtém Entity
                        var _entity = await _fipPoligonoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Obtém Entidade com a nova PK 
                        // PROPRIEDADE
                        var propriedade = await _propriedadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                        // Satisfaz a restrição da Chave estrangeira
                        if (propriedade is not null)
                        {
                            // Assigned only when a property matches; otherwise CodPropriedade
                            // stays as mapped and the record still goes on to be saved.
                            entity.CodPropriedade = propriedade.RowId;
                        }
                        // The area lookup runs whatever the property result was, unlike the nested
                        // lookups in the history method.
                        var fipArea = await _fipAreaRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodFipArea == entity.CodFipAreaInt);
                        if (fipArea is not null)
                        {
                            entity.CodFipArea = fipArea.RowId;
                        }
                        // Sincronizar
                        if (_entity is not null)
                        {
                            // Altera o estado da entidade para atttached.
                            _entity.CodFipArea = entity.CodFipArea;
                            _entity.CodPropriedade = entity.CodPropriedade;
                            _entity.FeatureJson = entity.FeatureJson;
                            _entity.KmlFileData = entity.KmlFileData;
                            _entity.CodFipPoligono = entity.CodFipPoligono;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            // The row matched by RowId gets the resolved links, both payloads
                            // (FeatureJson and KmlFileData) and the three dates; RowId itself is
                            // untouched because it is the match key.
                            _fipPoligonoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // Added and updated entities stay pending until the single
                            // SaveChangesAsync below, which writes the whole table batch in one
                            // call; if it throws, the progress counters after it are not advanced.
                            await _fipPoligonoRepository.Context.AddAsync(entity);
                        }
                    }
                    // Aplica Context.SaveChangesAsync
                    await _fipPoligonoRepository.Context.SaveChangesAsync();
                }
            }
            // Incrementa Progresso sincronização
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Upserts FIP_RECOMENDACAO rows, resolving three parents: area, subgroup and status. Each
        /// link is optional, so a record is saved even when none resolves. The subgroup and status
        /// lookups read saved rows only, so those tables must be synchronized first.
        /// </summary>
        private async Task FipRecomendacao(ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
        {
            var qtd = resultSynchronization?.FIP_RECOMENDACAO?.Count;
            infoProgressSync.ItemSinc = "FIP_RECOMENDACAO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                var lista = resultSynchronization?.FIP_RECOMENDACAO?.Adapt<ICollection<SolvoRa.Domain.Entities.Fip.FipRecomendacao>>();

                if (lista != null)
                {
                    foreach (var entity in lista)
                    {
                        // Obtem a data de Sincronização 
                        entity.DatSincronizacao = _dataSyncronization;
                        // Obtém Entity
                        var _entity = await _fipRecomendacaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Each parent is matched on the source's integer code and the entity takes
                        // that parent's local RowId; for example, CodFipAreaInt 12 finds the area
                        // whose CodFipArea is 12 and copies its RowId into CodFipArea.
                        var fipArea = await _fipAreaRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodFipArea == entity.CodFipAreaInt);
                        if (fipArea is not null)
                        {
                            entity.CodFipArea = fipArea.RowId;
                        }
                        // Subgroup resolution follows the same code-to-RowId swap; without a
                        // match, CodFipSubGrupoRecomendacao keeps its mapped value.
                        var fipSubGrupoRecomendacao = await _fipSubGrupoRecomendacaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodFipSubGrupoRecomendacao == entity.CodFipSubGrupoRecomendacaoInt);
                        if (fipSubGrupoRecomendacao is not null)
                        {
                            entity.CodFipSubGrupoRecomendacao = fipSubGrupoRecomendacao.RowId;
                        }
                        // Status resolution, likewise optional; the status table has no parents of
                        // its own, as its method shows.
                        var fipStatusRecomendacao = await _fipStatusRecomendacaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodFipStatusRecomendacao == entity.CodFipStatusRecomendacaoInt);
                        if (fipStatusRecomendacao is not null)
                        {
                            entity.CodFipStatusRecomendacao = fipStatusRecomendacao.RowId;
                        }
                        // Sincronizar
                        if (_entity is not null)
                        {
                            // Altera o estado da entidade para atttached.
                            _entity.CodFipArea = entity.CodFipArea;
                            _entity.CodFipStatusRecomendacao = entity.CodFipStatusRecomendacao;
                            _entity.CodFipSubGrupoRecomendacao = entity.CodFipSubGrupoRecomendacao;
                            _entity.DscRecomendacao = entity.DscRecomendacao;
                            _entity.DatRecomendacao = entity.DatRecomendacao;
                            _entity.CodFipRecomendacao = entity.CodFipRecomendacao;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            // Along with the three resolved links, the update overwrites the
                            // description, the recommendation date, CodFipRecomendacao and the
                            // sync, deletion and change dates.
                            _fipRecomendacaoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // Inserted with whatever links resolved; nothing in this method skips
                            // a record.
                            await _fipRecomendacaoRepository.Context.AddAsync(entity);
                        }
                    }

                    // Aplica Context.SaveChangesAsync
                    await _fipRecomendacaoRepository.Context.SaveChangesAsync();
                }
            }
            // Incrementa Progresso sincronização
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            // Progress counts every incoming recommendation, and here each one is also saved.
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts FIP_STATUS_RECOMENDACAO rows. They have no foreign keys to resolve, so each
        /// record goes straight to update or add.
        /// </summary>
        private async Task FipStatusRecomendacao(ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
        {

            var qtd = resultSynchronization?.FIP_STATUS_RECOMENDACAO?.Count;
            infoProgressSync.ItemSinc = "FIP_STATUS_RECOMENDACAO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                var lista = resultSynchronization?.FIP_STATUS_RECOMENDACAO?.Adapt<ICollection<SolvoRa.Domain.Entities.Fip.FipStatusRecomendacao>>();

                if (lista != null)
                {
                    // Only the existence lookup by RowId is needed per record, one database query
                    // each.
                    foreach (var entity in lista)
                    {
                        // Obtem a data de Sincronização 
                        entity.DatSincronizacao = _dataSyncronization;
                        // Obtém Entity
                        var _entity = await _fipStatusRecomendacaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Sincronizar
                        if (_entity is not null)
                        {
                            // Altera o estado da entidade para atttached.
                            _entity.DscStatus = entity.DscStatus;
                            _entity.CodFipStatusRecomendacao = entity.CodFipStatusRecomendacao;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            // Only the status description, its code and the three dates are
                            // overwritten; other stored columns keep their values.
                            _fipStatusRecomendacaoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // New statuses become visible to the recommendation lookups only after
                            // the SaveChangesAsync below.
                            await _fipStatusRecomendacaoRepository.Context.AddAsync(entity);
                        }
                    }
                    // Aplica Context.SaveChangesAsync
                    await _fipStatusRecomendacaoRepository.Context.SaveChangesAsync();
                }
            }
            // Incrementa Progresso sincronização
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }



        /// <summary>
        /// Upserts FIP_SUBGRUPO_RECOMENDACAO rows, resolving the parent group through
        /// CodFipGrupoRecomendacaoInt; group rows must already be saved for the link to resolve.
        /// The record is saved even when no group matches.
        /// </summary>
        private async Task FipSubGrupoRecomendacao(ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
        {

            var qtd = resultSynchronization?.FIP_SUBGRUPO_RECOMENDACAO?.Count;
            infoProgressSync.ItemSinc = "FIP_SUBGRUPO_RECOMENDACAO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                // Converte string para GUID e os relacionamentos internos (PK FK) existentes na tabela.
                var lista = resultSynchronization?.FIP_SUBGRUPO_RECOMENDACAO?.Adapt<ICollection<SolvoRa.Domain.Entities.Fip.FipSubGrupoRecomendacao>>();

                if (lista != null)
                {
                    foreach (var entity in lista)
                    {
                        // Obtem a data de Sincronização 
                        entity.DatSincronizacao = _dataSyncronization;
                        // Obtém Entity
                        var _entity = await _fipSubGrupoRecomendacaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Obtém Entidade com a nova PK 
                        // FIP_GRUPO_RECOMENDACAO
                        var fipGrupoRecomendacao = await _fipGrupoRecomendacaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodFipGrupoRecomendacao == entity.CodFipGrupoRecomendacaoInt);

                        // Satisfaz a restrição da Chave estrangeira
                        if (fipGrupoRecomendacao is not null)
                        {
                            // Replaces the mapped group reference with the local group's RowId.
                            entity.CodFipGrupoRecomendacao = fipGrupoRecomendacao.RowId;
                        }

                        // Sincronizar
                        if (_entity is not null)
                        {
                            // Altera o estado da entidade para atttached.
                            _entity.CodFipGrupoRecomendacao = entity.CodFipGrupoRecomendacao;
                            _entity.NmSubGrupo = entity.NmSubGrupo;
                            _entity.CodFipSubGrupoRecomendacao = entity.CodFipSubGrupoRecomendacao;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            // Overwrites the group link, the subgroup name, its code and the dates
                            // on the detached row, then attaches it for a full-row update.
                            _fipSubGrupoRecomendacaoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // Queued as Added; subgroup RowIds become resolvable by
                            // recommendations only after the save below.
                            await _fipSubGrupoRecomendacaoRepository.Context.AddAsync(entity);
                        }
                    }
                    // Aplica Context.SaveChangesAsync
                    await _fipSubGrupoRecomendacaoRepository.Context.SaveChangesAsync();
                }
            }
            // Incrementa Progresso sincronização
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            // These counters move only after the batch is saved, or straight away when the batch
            // is empty.
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            // Last per-table snapshot sent to clients for this table.
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        #endregion
    }
}
