/*
 * Imports sub-group and cost-allocation ("rateio") item records from a synchronization payload
 * into the local database and reports progress to every connected SignalR client. Each method
 * handles one payload list. It announces the list by name, maps the DTOs to entities with Mapster,
 * swaps the integer foreign codes for the RowId of the matching local parent row, and then updates
 * the row with the same RowId or inserts a new one. All changes are saved once at the end, and the
 * shared progress objects are bumped by the payload count. Lookups go to the database, so parent
 * lists must already be saved when a child list runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Domain.Entities.TabelasRateio;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Usuario;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using System.Net.Http.Headers;
using Mapster;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Newtonsoft.Json;
using System.IO.Compression;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Upserts the SUBGRUPO list, resolving each record's integer group code to the local group's
    /// RowId.
    /// </summary>
    private async Task SubGrupo(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Stays null when the payload or the list is null. The lifted comparison qtd > 0 is then
        // false, so the import is skipped and only the counters are touched, by zero.
        var qtd = resultSynchronization?.SUBGRUPO?.Count;
        // nameof yields the literal "SUBGRUPO". The same string is the key used later to pick this
        // list's entry in the progress dictionary.
        infoProgressSync.ItemSinc = nameof(resultSynchronization.SUBGRUPO);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // The Adapt call builds new entities from the DTOs. The CodGrupoInt and RowId values
            // read below come from this mapping.
            var subGrupos = resultSynchronization?.SUBGRUPO.Adapt<ICollection<SubGrupo>>();

            if (subGrupos is not null)
            {
                foreach (var entity in subGrupos)
                {
                    // Set on every incoming entity so that a newly added row carries the same sync
                    // timestamp that updated rows receive.
                    entity.DatSincronizacao = _dataSyncronization;
                    // The existing row is matched by RowId and loaded untracked. Nothing is
                    // attached until Update is called below.
                    var _entity = await _subGrupoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // When no group has that integer code, CodGrupo keeps whatever value the
                    // mapping gave it. The record is still saved, not skipped.
                    var grupo = await _grupoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodGrupo == entity.CodGrupoInt);
                    if (grupo is not null)
                        entity.CodGrupo = grupo.RowId;
                    

                    // For an existing row, only the listed fields are copied, including
                    // DatExclusao, so a deletion date sent by the source is applied locally.
                    if (_entity is not null)
                    {
                        _entity.CodGrupo = entity.CodGrupo;
                        _entity.NmSubgrupo = entity.NmSubgrupo;
                        _entity.CoContaRezolve = entity.CoContaRezolve;
                        _entity.StAtivo = entity.StAtivo;
                        _entity.FlgLancamentoMensal = entity.FlgLancamentoMensal;
                        _entity.FlgAmbiental = entity.FlgAmbiental;
                        _entity.CodSubgrupo = entity.CodSubgrupo;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;  
                        // Update attaches the detached row and marks it modified, so the single
                        // SaveChangesAsync below writes it.
                        _subGrupoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _subGrupoRepository.Context.AddAsync(entity);
                    }
                }
                // One save for the whole list. If it fails, none of the list's changes are written
                // and the counters below are not reached.
                await _subGrupoRepository.Context.SaveChangesAsync();
            }
        }

        
        // Adds the payload count, not the number actually saved. With 5 received records, both
        // counters rise by 5.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada +=
            (int)(qtd ?? 0);
        infoProgressSync.QtdItensSinc += (int)(qtd ?? 0);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);

    }
    
    /// <summary>
    /// Upserts rateio item observations. A record is dropped silently unless both its rateio item
    /// and its user are found locally.
    /// </summary>
    private async Task RateioItemObservacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.RATEIO_ITEM_OBSERVACAO?.Count;
        infoProgressSync.ItemSinc = nameof(resultSynchronization.RATEIO_ITEM_OBSERVACAO);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.RATEIO_ITEM_OBSERVACAO.Adapt<ICollection<RateioItemObservacao>>();

            if (entities is not null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // The existing observation is looked up before the parents so it can be
                    // updated in place. It is only used when both parents resolve.
                    var _entity = await _rateioItemObservacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    var rateioItem = await _rateioItemRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodRateioItem == entity.CodRateioItemInt);

                    // Rateio items are read from the database, so new items must already have been
                    // saved by RateioItem for their observations to be kept.
                    if (rateioItem is not null)
                    {
                        entity.CodRateioItem = rateioItem.RowId;

                        var usuario = await _usuarioRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodUsuario == entity.CodUsuarioInt);
                        // Without a matching user the record is neither added nor updated, yet it
                        // is still counted. For example, 4 received with 1 unknown user gives 3
                        // written and counters raised by 4.
                        if (usuario is not null)
                        {
                            entity.CodUsuario = usuario.RowId;
                            
                            if (_entity is not null)
                            {
                                _entity.CodUsuario = entity.CodUsuario;
                                _entity.CodRateioItem = entity.CodRateioItem;
                                _entity.NomColuna = entity.NomColuna;
                                _entity.DscObservacao = entity.DscObservacao;
                                _entity.DatObservacao = entity.DatObservacao;
                                _entity.DatLeitura = entity.DatLeitura;
                                _entity.CodRateioItemObservacao = entity.CodRateioItemObservacao;
                                _entity.DatSincronizacao = _dataSyncronization;
                                _entity.DatExclusao = entity.DatExclusao;
                                _entity.DatAlteracao = entity.DatAlteracao;
                                _rateioItemObservacaoRepository.Context.Update(_entity);
                            }
                            else
                            {
                                await _rateioItemObservacaoRepository.Context.AddAsync(entity);
                            }
                        }
                        
                    }
                }
                // Runs even when every record was skipped. It then writes nothing.
                await _rateioItemObservacaoRepository.Context.SaveChangesAsync();
            }
        }

        
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada +=
            (int)(qtd ?? 0);
        infoProgressSync.QtdItensSinc += (int)(qtd ?? 0);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);

    }

    
    /// <summary>
    /// Upserts online rateio items. Five parent codes (rateio, talhão, safra, talhão-cultura, FIP
    /// area) are each resolved to a local RowId when found.
    /// </summary>
    private async Task RateioItemOnline(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.RATEIO_ITEM_ONLINE?.Count;
        infoProgressSync.ItemSinc = nameof(resultSynchronization.RATEIO_ITEM_ONLINE);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.RATEIO_ITEM_ONLINE.Adapt<ICollection<RateioItemOnline>>();

            if (entities is not null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // Matching is by RowId alone. A record whose RowId is new is inserted even if
                    // an equivalent row exists under another RowId.
                    var _entity = await _rateioItemOnlineRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Each parent lookup is independent. An unmatched code leaves that foreign key
                    // as mapped and the record is still saved.
                    var rateio = await _rateioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodRateio == entity.CodRateioInt);
                    if (rateio is not null)
                        entity.CodRateio = rateio.RowId;

                    var talhao = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                    if(talhao is not null)
                        entity.CodTalhao = talhao.RowId;
                    
                    var safra = await _safraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                    if(safra  is not null)
                        entity.CodSafra = safra.RowId;
                    
                    var talhaoCultura = await _talhaoCulturaRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodTalhaoCultura == entity.CodTalhaoCulturaInt);
                    if (talhaoCultura is not null)
                        entity.CodTalhaoCultura = talhaoCultura.RowId;
                    
                    var fipArea = await _fipAreaRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodFipArea == entity.CodFipAreaInt);
                    if (fipArea is not null)
                        entity.CodFipArea = fipArea.RowId;
                    

                    // CodRateioItem is copied as it came from the mapping. Unlike the codes above,
                    // it is not looked up locally.
                    if (_entity is not null)
                    {
                        _entity.CodRateio = entity.CodRateio;
                        _entity.CodTalhao = entity.CodTalhao;
                        _entity.CodSafra = entity.CodSafra;
                        _entity.CodFipArea = entity.CodFipArea;
                        _entity.CodTalhaoCultura = entity.CodTalhaoCultura;
                        _entity.NuQuantidade = entity.NuQuantidade;
                        _entity.VlrUnitario = entity.VlrUnitario;
                        _entity.DscObservacao = entity.DscObservacao;
                        _entity.DatReferencia = entity.DatReferencia;
                        _entity.CodRateioItem = entity.CodRateioItem;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;        
                        _rateioItemOnlineRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _rateioItemOnlineRepository.Context.AddAsync(entity);
                    }
                }
                // A single save covers every insert and update queued in the loop.
                await _rateioItemOnlineRepository.Context.SaveChangesAsync();
            }
        }

        
        // Counted under the key "RATEIO_ITEM_ONLINE", which nameof produces.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada +=
            (int)(qtd ?? 0);
        infoProgressSync.QtdItensSinc += (int)(qtd ?? 0);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);

    }

    /// <summary>
    /// Upserts the RATEIO_ITEMS list. Here a missing rateio aborts the whole list instead of
    /// leaving the foreign key unresolved.
    /// </summary>
    private async Task RateioItem(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // The property is RATEIO_ITEMS (plural). So ItemSinc and the dictionary key are
        // "RATEIO_ITEMS", not the entity name.
        var qtd = resultSynchronization?.RATEIO_ITEMS?.Count;
        infoProgressSync.ItemSinc = nameof(resultSynchronization.RATEIO_ITEMS);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.RATEIO_ITEMS.Adapt<ICollection<RateioItem>>();

            if (entities is not null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // RowId decides between update and insert, as in the other lists.
                    var _entity = await _rateioItemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    var rateio = await _rateioRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodRateio == entity.CodRateioInt);
                    
                    // The rateio lookup runs before the other parents. An unknown CodRateioInt
                    // throws before SaveChangesAsync, so no record of this list is saved and the
                    // progress counters are not advanced.
                    if (rateio is not null)
                        entity.CodRateio = rateio.RowId;
                    else
                        throw new Exception($"CodRateio não encontrado ao salvar RateioItem, CodRateioInt: {entity.CodRateioInt}");
                    
                    var talhao = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                    if(talhao is not null)
                        entity.CodTalhao = talhao.RowId;
                    
                    var fipArea = await _fipAreaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFipArea == entity.CodFipAreaInt);
                    if(fipArea is not null)
                        entity.CodFipArea = fipArea.RowId;
                    
                    var safra = await _safraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                    if(safra  is not null)
                        entity.CodSafra = safra.RowId;
                    
                    var talhaoCultura = await _talhaoCulturaRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodTalhaoCultura == entity.CodTalhaoCulturaInt);
                    if (talhaoCultura is not null)
                        entity.CodTalhaoCultura = talhaoCultura.RowId;
                    

                    // The same field set as the online list is copied onto the existing row, with
                    // the resolved foreign keys replacing the stored ones.
                    if (_entity is not null)
                    {
                        _entity.CodRateio = entity.CodRateio;
                        _entity.CodTalhao = entity.CodTalhao;
                        _entity.CodSafra = entity.CodSafra;
                        _entity.CodFipArea = entity.CodFipArea;
                        _entity.CodTalhaoCultura = entity.CodTalhaoCultura;
                        _entity.NuQuantidade = entity.NuQuantidade;
                        _entity.VlrUnitario = entity.VlrUnitario;
                        _entity.DscObservacao = entity.DscObservacao;
                        _entity.DatReferencia = entity.DatReferencia;
                        _entity.CodRateioItem = entity.CodRateioItem;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;        
                        _rateioItemRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _rateioItemRepository.Context.AddAsync(entity);
                    }
                }
                // Reached only when every record's rateio was found.
                await _rateioItemRepository.Context.SaveChangesAsync();
            }
        }

        
        // As in the other lists, the full payload count is added once the save has completed.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada +=
            (int)(qtd ?? 0);
        infoProgressSync.QtdItensSinc += (int)(qtd ?? 0);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);

    }
    
}
