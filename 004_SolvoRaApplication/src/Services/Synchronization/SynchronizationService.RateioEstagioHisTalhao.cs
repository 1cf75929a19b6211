/*
 * Imports three kinds of synced records into the database through EF Core: Rateio, EstagioTalhao
 * and HisTalhao rows. Each method names the current item and pushes progress to every SignalR
 * client, then maps the incoming DTO list to entities with Mapster. For each entity it loads any
 * stored row with the same RowId, and turns integer codes into the RowIds of the rows they refer
 * to. It then either copies fields onto the stored row and marks it for update, or adds the entity
 * as new, and saves once per batch. Every record gets the shared _dataSyncronization stamp, and
 * each method ends by adding its incoming count to the per-item and overall progress and
 * broadcasting both.
 */
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using System.IO.Compression;
using Newtonsoft.Json;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Upserts Rateio rows and rewrites their visit and item codes to the RowIds of matching Visita
    /// and Item rows.
    /// </summary>
    private async Task Rateio(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // qtd is null when the result or its list is null; null > 0 is false, so the import is
        // skipped and the `qtd ?? 0` lines below add zero.
        int? qtd = resultSynchronization?.RATEIO?.Count;
        infoProgressSync.ItemSinc = "RATEIO";
        // Sent before any database work so clients see which item is being imported while it runs.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<Domain.Entities.TabelasRateio.Rateio>? entitys = resultSynchronization?.RATEIO.Adapt<ICollection<Domain.Entities.TabelasRateio.Rateio>>();
            if (entitys != null)
            {
                foreach (Domain.Entities.TabelasRateio.Rateio entity in entitys)
                {
                    // The same stamp is written on both the insert and update paths, so one run
                    // marks every touched row with one value.
                    entity.DatSincronizacao = _dataSyncronization;


                    // AsNoTracking leaves the stored row detached, so the later Update call
                    // attaches it and marks every property modified. Properties not copied below
                    // keep their loaded values.
                    Domain.Entities.TabelasRateio.Rateio? _entity = await _rateioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);


                    // Matches on the integer code, not the key. If nothing matches, CodVisita
                    // keeps whatever value Mapster produced from the DTO.
                    Visita? visita = await _visitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodVisita == entity.CodVisitaInt);
                    if (visita != null)
                        entity.CodVisita = visita.RowId;


                    Item? item = await _itemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodItem == entity.CodItemInt);
                    if (item != null)
                        entity.CodItem = item.RowId;




                    // A stored row with this RowId is overwritten field by field. Otherwise the
                    // mapped entity is inserted with its own RowId.
                    if (_entity != null)
                    {
                        _entity.CodVisita = entity.CodVisita;
                        _entity.CodItem = entity.CodItem;
                        _entity.DatReferencia = entity.DatReferencia;
                        _entity.CodRateio = entity.CodRateio;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _rateioRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _rateioRepository.Context.AddAsync(entity);
                    }
                }
                // One SaveChangesAsync writes every add and update of the batch together. If the
                // same RowId appears twice in one batch, the change tracker throws when the second
                // instance is attached.
                await _rateioRepository.Context.SaveChangesAsync();
            }
        }
        // The amount added is the size of the incoming list, not the number of rows written. For
        // example, 12 received rows add 12 here and to QtdItensSinc, whether they were inserted or
        // updated.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts EstagioTalhao rows by RowId. Unlike the other two methods, it resolves no foreign
    /// codes, so mapped values are stored as they come.
    /// </summary>
    private async Task EstagioTalhao(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        int? qtd = resultSynchronization?.ESTAGIO_TALHAO?.Count;
        infoProgressSync.ItemSinc = "ESTAGIO_TALHAO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<EstagioTalhao>? entitys = resultSynchronization?.ESTAGIO_TALHAO.Adapt<ICollection<EstagioTalhao>>();
            if (entitys != null)
            {
                foreach (EstagioTalhao entity in entitys)
                {
                    entity.DatSincronizacao = _dataSyncronization;


                    // HisTalhao later looks up stage codes in this same table, so stages saved
                    // here are found by a later HisTalhao import.
                    EstagioTalhao? _entity = await _estagioTalhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity != null)
                    {
                        _entity.NmEstagioTalhao = entity.NmEstagioTalhao;
                        _entity.CodEstagioTalhao = entity.CodEstagioTalhao;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _estagioTalhaoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _estagioTalhaoRepository.Context.AddAsync(entity);
                    }
                }
                await _estagioTalhaoRepository.Context.SaveChangesAsync();
            }
        }
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts HisTalhao rows and resolves talhao, atividade, safra, irrigation type and stage
    /// codes to RowIds. Rows are handled in two passes, split on whether they carry a parent code.
    /// </summary>
    private async Task HisTalhao(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        int? qtd = resultSynchronization?.HIS_TALHAO?.Count;
        infoProgressSync.ItemSinc = "HIS_TALHAO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<HisTalhao>? entitys = resultSynchronization?.HIS_TALHAO.Adapt<ICollection<HisTalhao>>();
            if (entitys != null)
            {
                // A parent code of 0 counts as no parent. For example, rows A (parent 0) and B
                // (parent 5) put A in semPai and B in comPai.
                List<HisTalhao> semPai = entitys.Where(x => x.CodTalhaoPaiInt == 0).ToList();
                List<HisTalhao> comPai = entitys.Where(x => x.CodTalhaoPaiInt != 0).ToList();
                // In this pass CodTalhaoPai is not resolved and keeps the value Mapster produced.
                foreach (HisTalhao entity in semPai)
                {
                    entity.DatSincronizacao = _dataSyncronization;


                    HisTalhao? _entity = await _hisTalhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Each lookup only overwrites its code when a match exists. An unmatched code
                    // stays as mapped, so the row is still saved.
                    Domain.Entities.Talhao.Talhao? tal = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                    if (tal != null)
                        entity.CodTalhao = tal.RowId;

                    Atividade? atividade = await _atividadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                    if (atividade != null)
                        entity.CodAtividade = atividade.RowId;

                    Safra? safra = await _safraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                    if (safra != null)
                        entity.CodSafra = safra.RowId;

                    TipoIrrigacao? irrigacao = await _tipoIrrigacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoIrrigacao == entity.CodTipoIrrigacaoInt);
                    if (irrigacao != null)
                        entity.CodTipoIrrigacao = irrigacao.RowId;

                    // Matched on CodEstagioTalhao, the business code, rather than RowId, so stages
                    // must already be stored with that code.
                    EstagioTalhao? estagio = await _estagioTalhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodEstagioTalhao == entity.CodEstagioTalhaoInt);
                    if (estagio != null)
                        entity.CodEstagioTalhao = estagio.RowId;




                    // The update branch of this pass also copies CodHisTalhao, which the parent
                    // pass below does not.
                    if (_entity == null)
                    {
                        await _hisTalhaoRepository.Context.AddAsync(entity);
                    }
                    else
                    {
                        _entity.CodTalhao = entity.CodTalhao;
                        _entity.CodAtividade = entity.CodAtividade;
                        _entity.CodSafra = entity.CodSafra;
                        _entity.CodTipoIrrigacao = entity.CodTipoIrrigacao;
                        _entity.CodEstagioTalhao = entity.CodEstagioTalhao;
                        _entity.CodTalhaoPai = entity.CodTalhaoPai;
                        _entity.CodHisTalhao = entity.CodHisTalhao;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _hisTalhaoRepository.Context.Update(_entity);
                    }
                }
                // The rows without a parent are committed here, before any row in the second pass
                // is looked up or saved.
                await _hisTalhaoRepository.Context.SaveChangesAsync();

                // Repeats the same lookups as the first pass and also resolves the parent code.
                foreach (HisTalhao entity in comPai)
                {
                    entity.DatSincronizacao = _dataSyncronization;


                    HisTalhao? _entity = await _hisTalhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    Domain.Entities.Talhao.Talhao? tal = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                    if (tal != null)
                        entity.CodTalhao = tal.RowId;

                    Atividade? atividade = await _atividadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                    if (atividade != null)
                        entity.CodAtividade = atividade.RowId;

                    Safra? safra = await _safraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                    if (safra != null)
                        entity.CodSafra = safra.RowId;

                    TipoIrrigacao? irrigacao = await _tipoIrrigacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoIrrigacao == entity.CodTipoIrrigacaoInt);
                    if (irrigacao != null)
                        entity.CodTipoIrrigacao = irrigacao.RowId;

                    EstagioTalhao? estagio = await _estagioTalhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodEstagioTalhao == entity.CodEstagioTalhaoInt);
                    if (estagio != null)
                        entity.CodEstagioTalhao = estagio.RowId;

                    // The parent code is looked up in the Talhao table, not in HisTalhao. If no
                    // talhao has that code, CodTalhaoPai keeps its mapped value.
                    Domain.Entities.Talhao.Talhao? talPai = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoPaiInt);
                    if (talPai != null)
                        entity.CodTalhaoPai = talPai.RowId;

                    if (_entity == null)
                    {
                        await _hisTalhaoRepository.Context.AddAsync(entity);
                    }
                    else
                    {
                        _entity.CodTalhao = entity.CodTalhao;
                        _entity.CodAtividade = entity.CodAtividade;
                        _entity.CodSafra = entity.CodSafra;
                        _entity.CodTipoIrrigacao = entity.CodTipoIrrigacao;
                        _entity.CodEstagioTalhao = entity.CodEstagioTalhao;
                        _entity.CodTalhaoPai = entity.CodTalhaoPai;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _hisTalhaoRepository.Context.Update(_entity);
                    }
                }
                // This second save writes only the rows with a parent. Rows from the first pass
                // stay stored even if this call fails.
                await _hisTalhaoRepository.Context.SaveChangesAsync();
            }
        }
        // Counts both passes together as the full incoming list size, e.g. 3 rows without a parent
        // plus 4 with one add 7.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
