/*
 * Imports one synchronization batch for five milk sheep and goat tables from a
 * ResultSynchronizationDto into the local database. Each method follows the same path: it sets the
 * current item name and pushes progress to every SignalR client, then maps the DTO list to
 * entities with Mapster and upserts each entity by RowId. It saves once per table, adds the batch
 * size to the per-item and overall counters, and pushes both again. The methods share the
 * _dataSyncronization stamp, the hub context and the mutable infoProgressSync object, so each
 * call's counters build on the previous call's values.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        /// <summary>
        /// Upserts weighing records, replacing each record's animal reference with the RowId of the
        /// local animal whose CodOvLeiteAnimal equals the incoming integer code.
        /// </summary>
        private async Task OvLeitePesagem(ResultSynchronizationDto? resultSynchronization,InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary,StreamWriter twLog)
        {
            // qtd is null when the result or its list is null; the lifted comparison qtd > 0 is
            // then false, and GetValueOrDefault below turns it into 0.
            var qtd = resultSynchronization?.OV_LEITE_PESAGEM?.Count;

            infoProgressSync.ItemSinc = "OV_LEITE_PESAGEM";
            // This first push happens before any work, so clients see the new item name with the
            // counts left by earlier tables.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                // Adapt builds new entity instances from the DTOs; nothing here is tracked by the
                // context until AddAsync or Update is called.
                var ovLeitePesagemList = resultSynchronization?.OV_LEITE_PESAGEM.Adapt<ICollection<OvLeitePesagem>>();

                if (ovLeitePesagemList != null)
                {
                    foreach (var entity in ovLeitePesagemList)
                    {
                        // Every entity in the batch gets the same stamp, whether it is inserted or
                        // updated.
                        entity.DatSincronizacao = _dataSyncronization;

                        // The lookup uses AsNoTracking and queries the database, not pending
                        // changes. A RowId added earlier in this loop is therefore not found again
                        // until SaveChangesAsync runs.
                        var _entity = await _ovLeitePesagemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Resolves the foreign key through the integer code. When no animal
                        // matches, CodOvLeiteAnimal keeps whatever value Adapt mapped from the
                        // DTO.
                        var _ovLeiteAnimal = await _ovLeiteAnimalRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodOvLeiteAnimal == entity.CodOvLeiteAnimalInt);
                        if (_ovLeiteAnimal != null)
                        {
                            entity.CodOvLeiteAnimal = _ovLeiteAnimal.RowId;
                        }

                        // For an existing row, only the fields listed here are copied from the
                        // incoming record; RowId and any other columns keep their stored values.
                        if (_entity != null)
                        {
                            _entity.CodOvLeiteAnimal = entity.CodOvLeiteAnimal;
                            _entity.DatPesagem = entity.DatPesagem;
                            _entity.VlrPeso = entity.VlrPeso;
                            _entity.CodOvLeitePesagem = entity.CodOvLeitePesagem;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            // Because _entity was read without tracking, Update attaches it and
                            // marks all of its properties as modified for the save.
                            _ovLeitePesagemRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _ovLeitePesagemRepository.Context.AddAsync(entity);
                        }
                    }
                    // A single save commits every insert and update for this table; an exception
                    // here stops the method before the counters are updated.
                    await _ovLeitePesagemRepository.Context.SaveChangesAsync();
                }
            }

            // The counters grow by the DTO count, not by rows written. For example, three incoming
            // records with QtdItensSinc at 10 make it 13, and a null list adds 0. The dictionary
            // is indexed by the item name set above, so it needs an entry under that name.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
            infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
            // The second pair of pushes sends the updated overall progress and the full per-item
            // dictionary.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts breed records, resolving each record's species reference rather than an animal
        /// reference.
        /// </summary>
        private async Task OvLeiteRaca(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary,StreamWriter twLog)
        {
            var qtd = resultSynchronization?.OV_LEITE_RACA?.Count;

            infoProgressSync.ItemSinc = "OV_LEITE_RACA";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var ovLeiteRacaList = resultSynchronization?.OV_LEITE_RACA.Adapt<ICollection<OvLeiteRaca>>();

                if (ovLeiteRacaList != null)
                {
                    foreach (var entity in ovLeiteRacaList)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // This lookup runs without tracking against saved rows only, the same as
                        // in the weighing import.
                        var _entity = await _ovLeiteRacaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Matches the species by the integer code CodOvLeiteEspecieInt and, when
                        // one is found, stores its RowId as the foreign key; otherwise the mapped
                        // value stays.
                        var _ovLeiteEspecie = await _ovLeiteEspecieRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodOvLeiteEspecie == entity.CodOvLeiteEspecieInt);
                        if (_ovLeiteEspecie != null)
                        {
                            entity.CodOvLeiteEspecie = _ovLeiteEspecie.RowId;
                        }

                        // An existing breed row gets the species, description and code copied,
                        // plus the synchronization, deletion and change dates.
                        if (_entity != null)
                        {
                            _entity.CodOvLeiteEspecie = entity.CodOvLeiteEspecie;
                            _entity.DscRaca = entity.DscRaca;
                            _entity.CodOvLeiteRaca = entity.CodOvLeiteRaca;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _ovLeiteRacaRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _ovLeiteRacaRepository.Context.AddAsync(entity);
                        }
                    }
                    // All breed changes are saved in one call after the loop.
                    await _ovLeiteRacaRepository.Context.SaveChangesAsync();
                }
            }

            // The DTO count is added to the per-item and overall counters even when the mapped
            // list is null.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
            infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts drying-off records, resolving the animal reference through the integer animal
        /// code as the weighing import does.
        /// </summary>
        private async Task OvLeiteSecagem(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary,StreamWriter twLog)
        {
            var qtd = resultSynchronization?.OV_LEITE_SECAGEM?.Count;
            infoProgressSync.ItemSinc = "OV_LEITE_SECAGEM";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var ovLeiteSecagemList = resultSynchronization?.OV_LEITE_SECAGEM.Adapt<ICollection<OvLeiteSecagem>>();

                if (ovLeiteSecagemList != null)
                {
                    foreach (var entity in ovLeiteSecagemList)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // The RowId match decides between insert and update; the lookup reads only
                        // saved rows.
                        var _entity = await _ovLeiteSecagemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // When no animal matches the code, CodOvLeiteAnimal keeps its mapped
                        // value.
                        var _ovLeiteAnimal = await _ovLeiteAnimalRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodOvLeiteAnimal == entity.CodOvLeiteAnimalInt);
                        if (_ovLeiteAnimal != null)
                        {
                            entity.CodOvLeiteAnimal = _ovLeiteAnimal.RowId;
                        }

                        // The observation, drying date and code are copied onto the stored row
                        // along with the standard date fields.
                        if (_entity != null)
                        {
                            _entity.CodOvLeiteAnimal = entity.CodOvLeiteAnimal;
                            _entity.DscObservacao = entity.DscObservacao;
                            _entity.DatSecagem = entity.DatSecagem;
                            _entity.CodOvLeiteSecagem = entity.CodOvLeiteSecagem;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _ovLeiteSecagemRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _ovLeiteSecagemRepository.Context.AddAsync(entity);
                        }
                    }
                    // One save per table commits every drying-off change together.
                    await _ovLeiteSecagemRepository.Context.SaveChangesAsync();
                }
            }

            // Progress grows by the incoming count, not by the number of rows saved.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
            infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts semen records, also resolving the animal reference from the integer code.
        /// </summary>
        private async Task OvLeiteSemen(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.OV_LEITE_SEMEN?.Count;
            infoProgressSync.ItemSinc = "OV_LEITE_SEMEN";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var ovLeiteSemenList = resultSynchronization?.OV_LEITE_SEMEN.Adapt<ICollection<OvLeiteSemen>>();

                if (ovLeiteSemenList != null)
                {
                    foreach (var entity in ovLeiteSemenList)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Existing rows are found by RowId without tracking, so Update below
                        // attaches the detached copy.
                        var _entity = await _ovLeiteSemenRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // The animal lookup replaces CodOvLeiteAnimal only when a matching animal
                        // exists.
                        var _ovLeiteAnimal = await _ovLeiteAnimalRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodOvLeiteAnimal == entity.CodOvLeiteAnimalInt);
                        if (_ovLeiteAnimal != null)
                        {
                            entity.CodOvLeiteAnimal = _ovLeiteAnimal.RowId;
                        }

                        // For semen, only FlgSexado and the code are copied among the domain
                        // fields, besides the date fields.
                        if (_entity != null)
                        {
                            _entity.CodOvLeiteAnimal = entity.CodOvLeiteAnimal;
                            _entity.FlgSexado = entity.FlgSexado;
                            _entity.CodOvLeiteSemen = entity.CodOvLeiteSemen;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _ovLeiteSemenRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _ovLeiteSemenRepository.Context.AddAsync(entity);
                        }
                    }
                    // Pending inserts and updates for this table are written in a single
                    // SaveChangesAsync call.
                    await _ovLeiteSemenRepository.Context.SaveChangesAsync();
                }
            }

            // The counters grow by the DTO count, which is 0 when the list is null.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
            infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts cover-situation records. No foreign key is resolved here, so the mapped entity
        /// is stored as Adapt produced it, apart from the synchronization stamp.
        /// </summary>
        private async Task OvLeiteSituacaoCobertura(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary,StreamWriter twLog)
        {
            var qtd = resultSynchronization?.OV_LEITE_SITUACAO_COBERTURA?.Count;
            
            infoProgressSync.ItemSinc = "OV_LEITE_SITUACAO_COBERTURA";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var ovLeiteSituacaoCoberturaList = resultSynchronization?.OV_LEITE_SITUACAO_COBERTURA.Adapt<ICollection<OvLeiteSituacaoCobertura>>();

                if (ovLeiteSituacaoCoberturaList != null)
                {
                    foreach (var entity in ovLeiteSituacaoCoberturaList)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // The RowId lookup reads saved rows without tracking, so duplicates within
                        // one batch are not seen before the save.
                        var _entity = await _ovLeiteSituacaoCoberturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // An existing row gets only the name, the code and the date fields copied.
                        if (_entity != null)
                        {
                            _entity.DscNome = entity.DscNome;
                            _entity.CodOvLeiteSituacaoCobertura = entity.CodOvLeiteSituacaoCobertura;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _ovLeiteSituacaoCoberturaRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _ovLeiteSituacaoCoberturaRepository.Context.AddAsync(entity);
                        }
                    }
                    // All cover-situation changes are committed together after the loop.
                    await _ovLeiteSituacaoCoberturaRepository.Context.SaveChangesAsync();
                }
            }

            // This is the last table in this group. Its count is added to the per-item and overall
            // totals before the final pushes to clients.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
            infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    }
}
