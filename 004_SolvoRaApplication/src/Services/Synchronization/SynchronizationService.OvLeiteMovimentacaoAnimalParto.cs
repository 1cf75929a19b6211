/*
 * Imports four record sets from a synchronization result into the database as upserts. Each method
 * takes one list from the ResultSynchronizationDto, maps it to entities with Mapster and stamps
 * every entity with the shared _dataSyncronization value. It then turns incoming integer codes
 * into parent RowIds by looking up parent rows, and either updates the row whose RowId already
 * exists or adds a new one, saving once per list. Before and after the work, it pushes progress to
 * every SignalR client and adds the list size to the per-item and overall counters. Parent lookups
 * query the database, so a parent list has to be saved by an earlier call before its children can
 * resolve against it.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Application.Dtos.Synchronization;

namespace SolvoRa.Application.Services.Synchronization;

    #region Class Declaration
    internal partial class SynchronizationService : ISynchronizationService
    {
        /// <summary>
        /// Upserts OV_LEITE_MOTIVOS_ABORTO rows. Each row links to an abort record and to a reason
        /// record through their integer codes.
        /// </summary>
        private async Task OvLeiteMotivosAborto(ResultSynchronizationDto resultSynchronization,InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary,  StreamWriter twLog)
        {
            // qtd stays null when the result or its list is null. The lifted comparison qtd > 0 is
            // then false, so the import is skipped and the counters below get 0.
            var qtd = resultSynchronization?.OV_LEITE_MOTIVOS_ABORTO?.Count;
            infoProgressSync.ItemSinc = "OV_LEITE_MOTIVOS_ABORTO";
            // Sent before any database work, so clients show which item is being processed even if
            // a later step throws.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                // Adapt builds new entity instances from the DTOs. These are the instances
                // inserted when no existing row is found.
                var data = resultSynchronization?.OV_LEITE_MOTIVOS_ABORTO?.Adapt<ICollection<OvLeiteMotivosAborto>>();
                if (data != null)
                {
                    foreach (var entity in data)
                    {
                        // Set before the branch so that newly added rows also carry the sync
                        // timestamp.
                        entity.DatSincronizacao = _dataSyncronization;

                        //Verifica se a entidade já possui registros na base de dados
                        var _entity = await _ovLeiteMotivosAbortoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Finds the parent whose code equals the incoming integer and stores that
                        // parent's RowId in the foreign key. If there is no match, the key keeps
                        // whatever value Mapster copied.
                        var param1 = await _ovLeiteAbortoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodOvLeiteAborto == entity.CodOvLeiteAbortoInt);
                        if (param1 != null)
                            entity.CodOvLeiteAborto = param1.RowId;


                        // Same code-to-RowId resolution for the reason reference, done separately
                        // from the first lookup.
                        var param2 = await _ovLeiteMotivoAbortoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodOvLeiteMotivoAborto == entity.CodOvLeiteMotivoAbortoInt);
                        if (param2 != null)
                            entity.CodOvLeiteMotivoAborto = param2.RowId;


                        // The existing row was read with AsNoTracking, so Update attaches it and
                        // marks all its columns modified. Only the fields copied below take
                        // incoming values; the other columns are written back with their stored
                        // values.
                        if (_entity != null)
                        {
                            _entity.CodOvLeiteAborto = entity.CodOvLeiteAborto;
                            _entity.CodOvLeiteMotivoAborto = entity.CodOvLeiteMotivoAborto;
                            _entity.CodOvLeiteMotivosAborto = entity.CodOvLeiteMotivosAborto;


                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _ovLeiteMotivosAbortoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // Staged only. Later queries in this loop go to the database and do
                            // not see it until SaveChangesAsync runs.
                            await _ovLeiteMotivosAbortoRepository.Context.AddAsync(entity);
                        }
                    }


                    // One save covers every added and updated row in the list. If it throws, the
                    // counters and progress messages below are skipped.
                    await _ovLeiteMotivosAbortoRepository.Context.SaveChangesAsync();
                }
            }
            
            // The indexer needs an existing entry keyed by ItemSinc. For example, a list of 5 adds
            // 5 here and to QtdItensSinc, counting received items rather than rows actually
            // changed.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            // Sends the updated running total, then the per-item dictionary, to all connected
            // clients.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
            
        }


        /// <summary>
        /// Upserts OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO rows. Each row links a movement record to a
        /// movement reason.
        /// </summary>
        private async Task OvLeiteMovimentacaoAnimalMotivo(ResultSynchronizationDto resultSynchronization,InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary,  StreamWriter twLog)
        {
            var qtd = resultSynchronization?.OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO?.Count;
            infoProgressSync.ItemSinc = "OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);


            if (qtd > 0)
            {
                var data = resultSynchronization?.OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO?.Adapt<ICollection<OvLeiteMovimentacaoAnimalMotivo>>();
                if (data != null)
                {
                    foreach (var entity in data)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        //Verifica se a entidade já possui registros na base de dados
                        var _entity = await _ovLeiteMovimentacaoAnimalMotivoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Resolves against movement rows already stored in the database. Movements
                        // arriving in the same result resolve only if OvLeiteMovimentacaoAnimal
                        // was saved earlier.
                        var param1 = await _ovLeiteMovimentacaoAnimalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodOvLeiteMovimentacaoAnimal == entity.CodOvLeiteMovimentacaoAnimalInt);
                        if (param1 != null)
                            entity.CodOvLeiteMovimentacaoAnimal = param1.RowId;


                        // An unmatched reason code leaves the mapped CodOvLeiteMotivoMovimentacao
                        // unchanged.
                        var param2 = await _ovLeiteMotivoMovimentacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodOvLeiteMotivoMovimentacao == entity.CodOvLeiteMotivoMovimentacaoInt);
                        if (param2 != null)
                            entity.CodOvLeiteMotivoMovimentacao = param2.RowId;


                        // Matching is by RowId only. A row whose RowId is absent from the database
                        // is inserted even if the same codes already exist.
                        if (_entity != null)
                        {
                            _entity.CodOvLeiteMovimentacaoAnimal = entity.CodOvLeiteMovimentacaoAnimal;
                            _entity.CodOvLeiteMotivoMovimentacao = entity.CodOvLeiteMotivoMovimentacao;
                            _entity.CodOvLeiteMovimentacaoAnimalMotivo = entity.CodOvLeiteMovimentacaoAnimalMotivo;


                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _ovLeiteMovimentacaoAnimalMotivoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _ovLeiteMovimentacaoAnimalMotivoRepository.Context.AddAsync(entity);
                        }
                    }


                    // Saves the whole list in one call after all lookups, so the lookups never see
                    // rows from this same list.
                    await _ovLeiteMovimentacaoAnimalMotivoRepository.Context.SaveChangesAsync();
                }
            }
            
            // Adds 0 when the list was null, which keeps the totals stable across item types.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
            
        }


        /// <summary>
        /// Upserts OV_LEITE_MOVIMENTACAO_ANIMAL rows. Each row references an animal and a movement
        /// type, and carries a value and a date.
        /// </summary>
        private async Task OvLeiteMovimentacaoAnimal(ResultSynchronizationDto resultSynchronization,InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary,  StreamWriter twLog)
        {
            var qtd = resultSynchronization?.OV_LEITE_MOVIMENTACAO_ANIMAL?.Count;
            infoProgressSync.ItemSinc = "OV_LEITE_MOVIMENTACAO_ANIMAL";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);


            if (qtd > 0)
            {
                var data = resultSynchronization?.OV_LEITE_MOVIMENTACAO_ANIMAL?.Adapt<ICollection<OvLeiteMovimentacaoAnimal>>();
                if (data != null)
                {
                    foreach (var entity in data)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        //Verifica se a entidade já possui registros na base de dados
                        var _entity = await _ovLeiteMovimentacaoAnimalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Maps the incoming animal code to the stored animal's RowId. The same
                        // repository is used for the mother lookup in OvLeiteParto.
                        var param1 = await _ovLeiteAnimalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodOvLeiteAnimal == entity.CodOvLeiteAnimalInt);
                        if (param1 != null)
                            entity.CodOvLeiteAnimal = param1.RowId;


                        // Resolves the movement type code the same way, independently of the
                        // animal lookup.
                        var param2 = await _ovLeiteTipoMovimentacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodOvLeiteTipoMovimentacao == entity.CodOvLeiteTipoMovimentacaoInt);
                        if (param2 != null)
                            entity.CodOvLeiteTipoMovimentacao = param2.RowId;


                        if (_entity != null)
                        {
                            // These are the only business fields taken from the incoming record.
                            // Any other incoming fields are ignored for existing rows.
                            _entity.CodOvLeiteAnimal = entity.CodOvLeiteAnimal;
                            _entity.CodOvLeiteTipoMovimentacao = entity.CodOvLeiteTipoMovimentacao;
                            _entity.VlrEnvolvido = entity.VlrEnvolvido;
                            _entity.DatMovimentacao = entity.DatMovimentacao;
                            _entity.CodOvLeiteMovimentacaoAnimal = entity.CodOvLeiteMovimentacaoAnimal;


                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _ovLeiteMovimentacaoAnimalRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _ovLeiteMovimentacaoAnimalRepository.Context.AddAsync(entity);
                        }
                    }


                    // The RowIds saved here are what OvLeiteMovimentacaoAnimalMotivo later matches
                    // when it resolves its movement reference.
                    await _ovLeiteMovimentacaoAnimalRepository.Context.SaveChangesAsync();
                }
            }
            
            // Counts the received list size even for records whose foreign keys did not resolve.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
            
        }


        /// <summary>
        /// Upserts OV_LEITE_PARTO rows. Each row has one foreign key, the mother animal, resolved
        /// from CodMaeInt.
        /// </summary>
        private async Task OvLeiteParto(ResultSynchronizationDto resultSynchronization,InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary,  StreamWriter twLog)
        {
            var qtd = resultSynchronization?.OV_LEITE_PARTO?.Count;
            infoProgressSync.ItemSinc = "OV_LEITE_PARTO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);


            if (qtd > 0)
            {
                var data = resultSynchronization?.OV_LEITE_PARTO?.Adapt<ICollection<OvLeiteParto>>();
                if (data != null)
                {
                    foreach (var entity in data)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        //Verifica se a entidade já possui registros na base de dados
                        var _entity = await _ovLeitePartoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Looks up the mother in the animal table by its code. When no animal
                        // matches, CodMae keeps its mapped value.
                        var param1 = await _ovLeiteAnimalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodOvLeiteAnimal == entity.CodMaeInt);
                        if (param1 != null)
                            entity.CodMae = param1.RowId;


                        if (_entity != null)
                        {
                            // Copies the mother, the date and the record's own code onto the
                            // stored row.
                            _entity.CodMae = entity.CodMae;
                            _entity.DatParto = entity.DatParto;
                            _entity.CodOvLeiteParto = entity.CodOvLeiteParto;


                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _ovLeitePartoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _ovLeitePartoRepository.Context.AddAsync(entity);
                        }
                    }


                    // This SaveChangesAsync runs on the parto repository's Context. That context
                    // holds the staged rows for this list.
                    await _ovLeitePartoRepository.Context.SaveChangesAsync();
                }
            }
            
            // Counters and notifications follow the same pattern as the other three methods, so
            // the dictionary needs an OV_LEITE_PARTO entry.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
            
        }
}
    #endregion
