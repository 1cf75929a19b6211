/*
 * Imports six lists from a ResultSynchronizationDto (PARTO, PESAGEM, SECAGEM, SEMEN,
 * SITUACAO_COBERTURA, TANQUE) into the database, one method per list. Each method maps its list to
 * entities with Mapster, then upserts record by record: it looks up a stored row with the same
 * RowId, copies the incoming fields onto it and marks it for update, or else adds the mapped
 * entity. Where an entity references an animal or property, the incoming integer code is resolved
 * to that row's RowId before saving. All methods stamp records with the shared _dataSyncronization
 * value and push progress to every SignalR client before and after their list. Each method adds
 * its list size to the shared infoProgressSync and infoSynchronizationDictionary counters.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        #region Synchronization Methods

        /// <summary>
        /// Upserts the PARTO list, linking each record to its mother animal, then reports progress
        /// for the list.
        /// </summary>
        private async Task Parto(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // qtd is a nullable count: it is null when either the result or its PARTO list is
            // null. Null and zero both fail the `qtd > 0` test below, so no database work runs,
            // and `qtd ?? 0` then adds nothing to the counters.
            var qtd = resultSynchronization?.PARTO?.Count;

            // ItemSinc is set before the first push so clients see which list is starting. The
            // same string is later used as the key into infoSynchronizationDictionary, so that
            // lookup relies on an entry under this exact name.
            infoProgressSync.ItemSinc = "PARTO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                // Adapt builds new, untracked Parto entities from the DTOs; nothing reaches the
                // context until AddAsync or Update is called on them.
                var itens = resultSynchronization?.PARTO.Adapt<ICollection<Parto>>();

                if (itens != null)
                {
                    foreach (var entity in itens)
                    {
                        // Every record in this run gets the same timestamp, the
                        // _dataSyncronization value shared by all six methods.
                        entity.DatSincronizacao = _dataSyncronization;
                        // The stored row is read with AsNoTracking, so it comes back detached; the
                        // Update call further down is what attaches it and marks it modified. This
                        // costs one query per record, plus the mother lookup below.
                        var _entity = await _partoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        // CodMaeInt is matched against the animal's CodAnimal code. On a match
                        // CodMae is replaced by that animal's RowId; with no match CodMae keeps
                        // whatever value the mapping produced.
                        var _mae = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAnimal == entity.CodMaeInt);
                        if (_mae != null) { entity.CodMae = _mae.RowId; }

                        // A stored row with the same RowId gets only the listed fields copied onto
                        // it, so any other columns keep their stored values. If no row is found,
                        // the incoming entity is inserted with its own RowId.
                        if (_entity != null)
                        {
                            _entity.CodMae = entity.CodMae;
                            _entity.DatParto = entity.DatParto;
                            _entity.CodParto = entity.CodParto;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            // Update attaches the detached row in the Modified state, so all of
                            // its properties are written when SaveChangesAsync runs.
                            _partoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _partoRepository.Context.AddAsync(entity);
                        }
                    }

                    // One save per list writes every queued insert and update together. If it
                    // throws, the exception leaves the method before the counters and the closing
                    // progress messages below are reached.
                    await _partoRepository.Context.SaveChangesAsync();
                }
            }
            // The counters grow by the size of the incoming list, not by rows actually changed.
            // For example, a list of 3 records adds 3 here and to QtdItensSinc, whether those
            // records were inserts or updates.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            // The closing pushes send the updated totals and the per-item dictionary to all
            // connected clients.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts the PESAGEM list, resolving each weighing's animal, and follows the same
        /// count-and-progress steps as Parto.
        /// </summary>
        private async Task Pesagem(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.PESAGEM?.Count;

            infoProgressSync.ItemSinc = "PESAGEM";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var itens = resultSynchronization?.PESAGEM.Adapt<ICollection<Pesagem>>();

                if (itens != null)
                {
                    foreach (var entity in itens)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        var _entity = await _pesagemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        // CodAnimalInt is matched against the animal's CodAnimal. On a match
                        // CodAnimal becomes the animal's RowId; otherwise the mapped value is
                        // kept.
                        var _animal = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAnimal == entity.CodAnimalInt);
                        if (_animal != null) { entity.CodAnimal = _animal.RowId; }

                        if (_entity != null)
                        {
                            // The update path copies the date, animal, weight, code, delete and
                            // change dates; any other stored column is left as it was.
                            _entity.DatPesagem = entity.DatPesagem;
                            _entity.CodAnimal = entity.CodAnimal;
                            _entity.VlrPeso = entity.VlrPeso;
                            _entity.CodPesagem = entity.CodPesagem;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _pesagemRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _pesagemRepository.Context.AddAsync(entity);
                        }
                    }

                    // A single save covers the whole list, so a failure aborts the list and skips
                    // the counter updates below.
                    await _pesagemRepository.Context.SaveChangesAsync();
                }
            }
            // Adds the incoming list size, or 0 when the list is null, to this item's processed
            // count.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts the SECAGEM list with the same animal resolution and progress reporting as
        /// Pesagem.
        /// </summary>
        private async Task Secagem(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.SECAGEM?.Count;

            infoProgressSync.ItemSinc = "SECAGEM";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var itens = resultSynchronization?.SECAGEM.Adapt<ICollection<Secagem>>();

                if (itens != null)
                {
                    foreach (var entity in itens)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        var _entity = await _secagemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        // Resolves the animal code the same way as in Pesagem: RowId on a match,
                        // the mapped value otherwise.
                        var _animal = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAnimal == entity.CodAnimalInt);
                        if (_animal != null) { entity.CodAnimal = _animal.RowId; }

                        if (_entity != null)
                        {
                            // The update path also carries over DscObservacao, in addition to the
                            // fields shared with the other animal-linked lists.
                            _entity.CodAnimal = entity.CodAnimal;
                            _entity.DatSecagem = entity.DatSecagem;
                            _entity.DscObservacao = entity.DscObservacao;
                            _entity.CodSecagem = entity.CodSecagem;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _secagemRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _secagemRepository.Context.AddAsync(entity);
                        }
                    }

                    // Saves the whole list at once, so any failure skips the counter and progress
                    // steps that follow.
                    await _secagemRepository.Context.SaveChangesAsync();
                }
            }
            // Counts the incoming records, not the changed rows, as in the other methods.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts the SEMEN list, resolving the linked animal, with the same progress reporting as
        /// the other methods.
        /// </summary>
        private async Task Semen(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.SEMEN?.Count;

            infoProgressSync.ItemSinc = "SEMEN";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var itens = resultSynchronization?.SEMEN.Adapt<ICollection<Semen>>();

                if (itens != null)
                {
                    foreach (var entity in itens)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        var _entity = await _semenRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        var _animal = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAnimal == entity.CodAnimalInt);
                        // Replaces CodAnimal with the matched animal's RowId only when an animal
                        // with that code exists.
                        if (_animal != null) { entity.CodAnimal = _animal.RowId; }

                        if (_entity != null)
                        {
                            _entity.CodAnimal = entity.CodAnimal;
                            // FlgSexado is copied onto the stored row along with the code and the
                            // date fields.
                            _entity.FlgSexado = entity.FlgSexado;
                            _entity.CodSemen = entity.CodSemen;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _semenRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _semenRepository.Context.AddAsync(entity);
                        }
                    }

                    // A single save per list, as in the other methods.
                    await _semenRepository.Context.SaveChangesAsync();
                }
            }
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts the SITUACAO_COBERTURA list. Unlike the other lists it references no animal or
        /// property, so each record costs only one lookup by RowId.
        /// </summary>
        private async Task SituacaoCobertura(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.SITUACAO_COBERTURA?.Count;

            infoProgressSync.ItemSinc = "SITUACAO_COBERTURA";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var itens = resultSynchronization?.SITUACAO_COBERTURA.Adapt<ICollection<SituacaoCobertura>>();

                if (itens != null)
                {
                    foreach (var entity in itens)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        // The only query per record is the RowId lookup that chooses between
                        // update and insert.
                        var _entity = await _situacaoCoberturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        if (_entity != null)
                        {
                            // On update only the name, code and date fields are copied onto the
                            // stored row.
                            _entity.DscNome = entity.DscNome;
                            _entity.CodSituacaoCobertura = entity.CodSituacaoCobertura;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _situacaoCoberturaRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _situacaoCoberturaRepository.Context.AddAsync(entity);
                        }
                    }

                    // Writes all queued changes for this list in one call.
                    await _situacaoCoberturaRepository.Context.SaveChangesAsync();
                }
            }
            // Adds the list size to the counters as the other methods do, with 0 for a null list.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts the TANQUE list, linking each tank to its property instead of an animal.
        /// </summary>
        private async Task Tanque(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.TANQUE?.Count;

            infoProgressSync.ItemSinc = "TANQUE";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var itens = resultSynchronization?.TANQUE.Adapt<ICollection<Tanque>>();

                if (itens != null)
                {
                    foreach (var entity in itens)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                        var _entity = await _tanqueRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        // CodPropriedadeInt is matched against CodPropriedade in the property
                        // table. On a match CodPropriedade becomes that property's RowId;
                        // otherwise the mapped value stays.
                        var _propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                        if (_propriedade != null) { entity.CodPropriedade = _propriedade.RowId; }

                        if (_entity != null)
                        {
                            // The update path copies name, capacity, property, code and the date
                            // fields onto the stored row.
                            _entity.NmTanque = entity.NmTanque;
                            _entity.CapacidadeMaxima = entity.CapacidadeMaxima;
                            _entity.CodPropriedade = entity.CodPropriedade;
                            _entity.CodTanque = entity.CodTanque;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _tanqueRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _tanqueRepository.Context.AddAsync(entity);
                        }
                    }

                    // A single save for the list. If it throws, the counters and closing pushes
                    // below are skipped.
                    await _tanqueRepository.Context.SaveChangesAsync();
                }
            }
            // Adds the incoming list size to the shared totals before the last two progress
            // pushes.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        #endregion Synchronization Methods
    }
}
