/*
 * Imports incoming synchronization records for five data sets (ErvaDaninha, FinalidadePoda,
 * Irrigacao, Comercializacao and ControlePluviometrico) into the database, as part of the partial
 * SynchronizationService. Each method follows the same path. It announces its item to every hub
 * client, then maps the DTO list to entities with Mapster and stamps each entity with the shared
 * _dataSyncronization value. It then swaps integer codes for the RowId of the matching related
 * row, and updates the stored row with the same RowId or adds a new one. Changes are saved once
 * per method, after which the item's counters grow and progress is pushed to clients again.
 */
using System.IO.Compression;
using System.Text.Json;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.Produtos;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.UI.Services;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    private async Task ErvaDaninha(ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        // qtd is a nullable count, so a null result or a null list gives null rather than
        // throwing. The later `qtd > 0` test is false for null, and `qtd ?? 0` then adds nothing
        // to the counters.
        var qtd = resultSynchronization?.ERVA_DANINHA?.Count;
        // The nameof string set here is both the label clients see and the key used later to find
        // this item's entry in infoSynchronizationDictionary.
        infoProgressSync.ItemSinc = nameof(ResultSynchronizationDto.ERVA_DANINHA);
        // Progress is pushed before any work, so clients see which item is underway even when it
        // has no records.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            // Mapster builds new entity objects from the DTOs; nothing in the database has been
            // read yet.
            var Entities = resultSynchronization?.ERVA_DANINHA.Adapt<ICollection<ErvaDaninha>>();
            if (Entities is not null)
            {
                foreach (var entity in Entities)
                {
                    // Every entity in one run gets the same timestamp, which is held in the shared
                    // _dataSyncronization field rather than the current clock.
                    entity.DatSincronizacao = _dataSyncronization;

                    // The existing row is read with AsNoTracking, so it is detached. Changes to it
                    // only reach the database because Context.Update attaches it later.
                    var _entity = await _ervaDaninhaRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    var Talhao = await _talhaoRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                    // When no Talhao matches CodTalhaoInt, CodTalhao keeps whatever value the
                    // mapping produced. The same holds for Produto and Safra below.
                    if (Talhao != null) entity.CodTalhao = Talhao.RowId;
                    var Produto = await _produtoRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodProduto == entity.CodProdutoInt);
                    if (Produto != null) entity.CodProduto = Produto.RowId;
                    var Safra = await _safraRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                    if (Safra != null) entity.CodSafra = Safra.RowId;

                    if (_entity != null)
                    {
                        // The fields are copied onto the stored row rather than replacing it.
                        // Because Update marks every property as modified, columns not listed here
                        // are written back with the values just read, so they stay unchanged.
                        _entity.CodTalhao = entity.CodTalhao;
                        _entity.CodProduto = entity.CodProduto;
                        _entity.CodSafra = entity.CodSafra;
                        _entity.Referencia = entity.Referencia;
                        _entity.DatEvento = entity.DatEvento;
                        _entity.NuVolumeCalda = entity.NuVolumeCalda;
                        _entity.CodErvaDaninha = entity.CodErvaDaninha;

                        // The stored row gets the run timestamp directly; the stamp set earlier
                        // was on the incoming entity, which is dropped on this branch.
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Update attaches the detached row in the Modified state, so the coming
                        // save issues an UPDATE rather than an INSERT.
                        _ervaDaninhaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // When no row with this RowId exists, the mapped entity is added as a new
                        // row, keeping the RowId it arrived with.
                        await _ervaDaninhaRepository.Context.AddAsync(entity);
                    }
                }

                // A single SaveChangesAsync writes all adds and updates of this batch together,
                // after the loop, instead of one round trip per record.
                await _ervaDaninhaRepository.Context.SaveChangesAsync();
            }
        }

        // The count is taken from the input list, not from rows saved. Example: a list of 12
        // raises QuantidadeProcessada and QtdItensSinc by 12 each, and an empty or null list adds
        // 0.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        // After the single-item progress, the whole per-item dictionary is sent so clients can
        // refresh every counter.
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    private async Task FinalidadePoda(ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        // FinalidadePoda has no foreign codes to resolve, so each record goes straight to the
        // lookup by RowId.
        var qtd = resultSynchronization?.FINALIDADE_PODA?.Count;
        infoProgressSync.ItemSinc = nameof(ResultSynchronizationDto.FINALIDADE_PODA);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var Entities = resultSynchronization?.FINALIDADE_PODA.Adapt<ICollection<FinalidadePoda>>();
            if (Entities is not null)
            {
                foreach (var entity in Entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // Matching is by RowId only; CodFinalidadePoda is copied like any other field
                    // and is not used to find the row.
                    var _entity = await _finalidadePodaRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity != null)
                    {
                        _entity.DscFinalidadePoda = entity.DscFinalidadePoda;
                        _entity.CodFinalidadePoda = entity.CodFinalidadePoda;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Only the description, the code and the three date fields change on an
                        // existing row; the rest are written back as read.
                        _finalidadePodaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _finalidadePodaRepository.Context.AddAsync(entity);
                    }
                }

                // One save covers the whole FinalidadePoda batch.
                await _finalidadePodaRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    private async Task Irrigacao(ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        // Same null and empty handling as the other methods: a missing IRRIGACAO list skips the
        // import, and the counters grow by 0.
        var qtd = resultSynchronization?.IRRIGACAO?.Count;
        infoProgressSync.ItemSinc = nameof(ResultSynchronizationDto.IRRIGACAO);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var Entities = resultSynchronization?.IRRIGACAO.Adapt<ICollection<Irrigacao>>();
            if (Entities is not null)
            {
                foreach (var entity in Entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // For Irrigacao, both the lookup and the writes go through
                    // _alterBaseRepository, so that repository's Entity set must be the one
                    // holding Irrigacao rows.
                    var _entity = await _alterBaseRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    var Talhao = await _talhaoRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                    // Talhao, Safra and TipoIrrigacao are each resolved from their integer codes;
                    // any that is not found leaves the mapped value in place.
                    if (Talhao != null) entity.CodTalhao = Talhao.RowId;
                    var Safra = await _safraRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                    if (Safra != null) entity.CodSafra = Safra.RowId;
                    var TipoIrrigacao = await _tipoIrrigacaoRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodTipoIrrigacao == entity.CodTipoIrrigacaoInt);
                    if (TipoIrrigacao != null) entity.CodTipoIrrigacao = TipoIrrigacao.RowId;

                    // On an update, all resolved foreign keys and the irrigation fields (Periodo,
                    // TempoRega, NuVolume, NuFrequencia, FlgManejoFlorada) replace the stored
                    // ones.
                    if (_entity != null)
                    {
                        _entity.CodTalhao = entity.CodTalhao;
                        _entity.CodSafra = entity.CodSafra;
                        _entity.CodTipoIrrigacao = entity.CodTipoIrrigacao;
                        _entity.Referencia = entity.Referencia;
                        _entity.FlgManejoFlorada = entity.FlgManejoFlorada;
                        _entity.Periodo = entity.Periodo;
                        _entity.TempoRega = entity.TempoRega;
                        _entity.NuVolume = entity.NuVolume;
                        _entity.NuFrequencia = entity.NuFrequencia;
                        _entity.CodIrrigacao = entity.CodIrrigacao;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _alterBaseRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _alterBaseRepository.Context.AddAsync(entity);
                    }
                }

                // The save goes through the same context that received the Update and AddAsync
                // calls; saving through a different context would leave these changes pending.
                await _alterBaseRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    private async Task Comercializacao(ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        // Comercializacao follows the same flow, with TipoCafe, Talhao and Safra resolved before
        // the insert-or-update choice.
        var qtd = resultSynchronization?.COMERCIALIZACAO?.Count;
        infoProgressSync.ItemSinc = nameof(ResultSynchronizationDto.COMERCIALIZACAO);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var Entities = resultSynchronization?.COMERCIALIZACAO.Adapt<ICollection<Comercializacao>>();
            if (Entities is not null)
            {
                foreach (var entity in Entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _comercializacaoRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // TipoCafe is matched by CodTipoCafe against the incoming CodTipoCafeInt, and
                    // its RowId replaces the mapped CodTipoCafe when found.
                    var TipoCafe = await _tipoCafeRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodTipoCafe == entity.CodTipoCafeInt);
                    if (TipoCafe != null) entity.CodTipoCafe = TipoCafe.RowId;
                    var Talhao = await _talhaoRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                    if (Talhao != null) entity.CodTalhao = Talhao.RowId;
                    var Safra = await _safraRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                    if (Safra != null) entity.CodSafra = Safra.RowId;

                    // On an update, the lot, volume, unit price, harvest date and sale date all
                    // come from the incoming record.
                    if (_entity != null)
                    {
                        _entity.CodSafra = entity.CodSafra;
                        _entity.CodTalhao = entity.CodTalhao;
                        _entity.CodTipoCafe = entity.CodTipoCafe;
                        _entity.LoteCafe = entity.LoteCafe;
                        _entity.NuVolumeCafe = entity.NuVolumeCafe;
                        _entity.VlrUnitario = entity.VlrUnitario;
                        _entity.DatColheita = entity.DatColheita;
                        _entity.DatVenda = entity.DatVenda;
                        _entity.CodComercializacao = entity.CodComercializacao;


                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _comercializacaoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _comercializacaoRepository.Context.AddAsync(entity);
                    }
                }

                // All Comercializacao changes are written in one call once every record has been
                // looked at.
                await _comercializacaoRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    private async Task ControlePluviometrico(ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        // ControlePluviometrico relates to a property rather than to a Talhao or Safra, so only
        // that one code is resolved.
        var qtd = resultSynchronization?.CONTROLE_PLUVIOMETRICO?.Count;
        infoProgressSync.ItemSinc = nameof(ResultSynchronizationDto.CONTROLE_PLUVIOMETRICO);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var Entities = resultSynchronization?.CONTROLE_PLUVIOMETRICO.Adapt<ICollection<ControlePluviometrico>>();
            if (Entities is not null)
            {
                foreach (var entity in Entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _controlePluviometricoRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // The Propriedade is found by its integer code, and its RowId becomes
                    // CodPropriedade when a match exists.
                    var Propriedade = await _propriedadeRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (Propriedade != null) entity.CodPropriedade = Propriedade.RowId;

                    // The existing row takes the volume, date, property and code from the incoming
                    // record, plus the run timestamp and the incoming exclusion and change dates.
                    if (_entity != null)
                    {
                        _entity.Volume = entity.Volume;
                        _entity.DatControle = entity.DatControle;
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodControlePluviometrico = entity.CodControlePluviometrico;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _controlePluviometricoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _controlePluviometricoRepository.Context.AddAsync(entity);
                    }
                }

                // The save runs only when the list had items. When it did not, the method still
                // reports progress below with a count of 0.
                await _controlePluviometricoRepository.Context.SaveChangesAsync();
            }
        }

        // This is the last data set in this part, and its counters are updated and pushed in the
        // same way as the others.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
