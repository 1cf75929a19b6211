/*
 * Imports four kinds of synchronized records (beef-cattle animal values, beef visit indicators,
 * abortions and milk analyses) into the database by one shared upsert pattern. Each method
 * announces its table to every SignalR client and maps the payload list to entities with Mapster.
 * It stamps each entity with the shared _dataSyncronization, resolves integer codes from the
 * payload into the RowId of related rows, and then either copies the fields onto the stored row or
 * adds the new entity. One SaveChangesAsync call commits the batch, after which the item and
 * overall counters are advanced and broadcast again.
 */
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Services;

using ResultSynchronization = SolvoRa.Application.Dtos.Synchronization.ResultSynchronizationDto;

// Alias para CorteValoresAnimais
using CorteValoresAnimaisEntity = SolvoRa.Domain.Entities.ProdutivoBovinoCorte.CorteValoresAnimais;

// Alias para VisitaIndicadorCorte
using VisitaIndicadorCorteEntity = SolvoRa.Domain.Entities.ProdutivoBovinoCorte.VisitaIndicadorCorte;

// Aliases para Aborto e AnaliseLeite
using AbortoEntity = SolvoRa.Domain.Entities.ProdutivoBovinoLeite.Aborto;
using AnaliseLeiteEntity = SolvoRa.Domain.Entities.ProdutivoBovinoLeite.AnaliseLeite;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Upserts the CORTE_VALORES_ANIMAIS list, resolving property, animal category and visit
    /// references before saving.
    /// </summary>
    private async Task CorteValoresAnimais(ResultSynchronization? resultSynchronization,
        InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // The count is null when the payload or its list is null, and the later "qtd ?? 0" turns
        // that into zero so the counters still add up.
        var qtd = resultSynchronization?.CORTE_VALORES_ANIMAIS?.Count;
        // ItemSinc is set before the first broadcast so clients see which table is in progress,
        // and it is reused below as the dictionary key.
        infoProgressSync.ItemSinc = "CORTE_VALORES_ANIMAIS";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        // A lifted comparison on a nullable int: a null count compares false, so both a missing
        // list and an empty list skip the database work entirely.
        if (qtd > 0)
        {
            var entities = resultSynchronization?.CORTE_VALORES_ANIMAIS?.Adapt<ICollection<CorteValoresAnimaisEntity>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    // The stamp on the incoming entity only matters on the insert path; the update
                    // path stamps the stored row separately.
                    entity.DatSincronizacao = _dataSyncronization;
                    // The lookup reads the database, not pending additions, so two payload items
                    // with the same RowId both find nothing and both take the insert path.
                    var _entity = await _corteValoresAnimaisRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // The payload carries the related row's integer code; it is swapped for that
                    // row's RowId. When no row matches, CodPropriedade keeps whatever value
                    // Mapster mapped from the payload, and that value is also what gets copied on
                    // update.
                    var propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (propriedade != null)
                        entity.CodPropriedade = propriedade.RowId;

                    var corteAnimalCategoria = await _corteAnimalCategoriaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCorteAnimalCategoria == entity.CodCorteAnimalCategoriaInt);
                    if (corteAnimalCategoria != null)
                        entity.CodCorteAnimalCategoria = corteAnimalCategoria!.RowId;

                    var visita = await _visitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodVisita == entity.CodVisitaInt);
                    if (visita != null)
                        entity.CodVisita = visita.RowId;

                    // For an existing row, only the columns listed here are overwritten with
                    // payload values; any other property keeps what was read from the database.
                    if (_entity != null)
                    {
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodCorteAnimalCategoria = entity.CodCorteAnimalCategoria;
                        _entity.CodVisita = entity.CodVisita;
                        _entity.VlrUnitario = entity.VlrUnitario;
                        _entity.NuVidaUtil = entity.NuVidaUtil;
                        _entity.Unidade = entity.Unidade;
                        _entity.PesoMedioCategoria = entity.PesoMedioCategoria;
                        _entity.VlrMedioCategoria = entity.VlrMedioCategoria;
                        _entity.CodValoresAnimais = entity.CodValoresAnimais;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        // The row was read with AsNoTracking, so Update attaches it and marks
                        // every property as modified, which writes all columns back rather than
                        // only the changed ones.
                        _corteValoresAnimaisRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _corteValoresAnimaisRepository.Context.AddAsync(entity);
                    }
                }

                // All inserts and updates of the batch go to the database in this single call; if
                // it throws, the counters below are not advanced.
                await _corteValoresAnimaisRepository.Context.SaveChangesAsync();
            }
        }

        // Counts every received item, whether inserted or updated: a batch of 3 with 1 existing
        // row adds 3. It relies on an entry already keyed by ItemSinc.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        // The second broadcast reports the final totals, after the first one announced the start
        // of this table.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Same upsert flow for VISITA_INDICADOR_CORTE, where the only reference to resolve is the
    /// visit.
    /// </summary>
    private async Task VisitaIndicadorCorte(ResultSynchronization? resultSynchronization,
        InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.VISITA_INDICADOR_CORTE?.Count;
        infoProgressSync.ItemSinc = "VISITA_INDICADOR_CORTE";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.VISITA_INDICADOR_CORTE?.Adapt<ICollection<VisitaIndicadorCorteEntity>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // Matching is by RowId, so a payload item whose RowId is not yet stored is
                    // treated as new.
                    var _entity = await _visitaIndicadorCorteRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // If no visit has this integer code, CodVisita stays as mapped from the
                    // payload.
                    var visita = await _visitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodVisita == entity.CodVisitaInt);
                    if (visita != null)
                        entity.CodVisita = visita.RowId;

                    if (_entity != null)
                    {
                        // Every head-count column is overwritten from the payload, so a zero sent
                        // by the client replaces a stored non-zero count.
                        _entity.CodVisita = entity.CodVisita;
                        _entity.NuReprodutores = entity.NuReprodutores;
                        _entity.NuRufioes = entity.NuRufioes;
                        _entity.NuMatrizes = entity.NuMatrizes;
                        _entity.NuFemeasAleitamento = entity.NuFemeasAleitamento;
                        _entity.NuFemeasRecria = entity.NuFemeasRecria;
                        _entity.NuFemeasTerminacao = entity.NuFemeasTerminacao;
                        _entity.NuMachosAleitamento = entity.NuMachosAleitamento;
                        _entity.NuMachosRecria = entity.NuMachosRecria;
                        _entity.NuMachosTerminacao = entity.NuMachosTerminacao;
                        _entity.NuDoadoras = entity.NuDoadoras;
                        _entity.NuFem3A6 = entity.NuFem3A6;
                        _entity.NuMacho0A3 = entity.NuMacho0A3;
                        _entity.NuMacho3A6 = entity.NuMacho3A6;
                        _entity.NuFem0A3 = entity.NuFem0A3;
                        _entity.NuMachos6Acima = entity.NuMachos6Acima;
                        _entity.NuFemeas6Acima = entity.NuFemeas6Acima;
                        _entity.CodVisitaIndicadorCorte = entity.CodVisitaIndicadorCorte;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _visitaIndicadorCorteRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _visitaIndicadorCorteRepository.Context.AddAsync(entity);
                    }
                }

                // Commits the whole indicator batch at once, after every item has been attached or
                // added.
                await _visitaIndicadorCorteRepository.Context.SaveChangesAsync();
            }
        }

        // Adds the received count, or zero when the list was null, to this table's entry and to
        // the overall total.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts ABORTO records, whose only reference is the mating record looked up by its integer
    /// code.
    /// </summary>
    private async Task Aborto(ResultSynchronization? resultSynchronization,
        InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.ABORTO?.Count;
        infoProgressSync.ItemSinc = "ABORTO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.ABORTO?.Adapt<ICollection<AbortoEntity>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _abortoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // The cobertura code in the payload becomes that row's RowId; when nothing
                    // matches, the mapped CodCobertura is kept.
                    var cobertura = await _coberturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCobertura == entity.CodCoberturaInt);
                    if (cobertura != null)
                        entity.CodCobertura = cobertura.RowId;

                    // On update, the abortion date, code, sync stamp and exclusion and change
                    // dates are taken from the payload.
                    if (_entity != null)
                    {
                        _entity.CodCobertura = entity.CodCobertura;
                        _entity.DatAborto = entity.DatAborto;
                        _entity.CodAborto = entity.CodAborto;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _abortoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _abortoRepository.Context.AddAsync(entity);
                    }
                }

                // One save for the whole abortion batch.
                await _abortoRepository.Context.SaveChangesAsync();
            }
        }

        // The counters grow by the number of items received in the payload, not by the number of
        // rows actually changed.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts ANALISE_LEITE records, resolving property, animal and tank before the insert or
    /// update.
    /// </summary>
    private async Task AnaliseLeite(ResultSynchronization? resultSynchronization,
        InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.ANALISE_LEITE?.Count;
        infoProgressSync.ItemSinc = "ANALISE_LEITE";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.ANALISE_LEITE?.Adapt<ICollection<AnaliseLeiteEntity>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _analiseLeiteRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Each reference is resolved independently, so an analysis can end up with
                    // some codes translated to RowIds and others left as mapped.
                    var propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (propriedade != null)
                        entity.CodPropriedade = propriedade.RowId;

                    // The animal is matched on its integer code; when nothing matches, CodAnimal
                    // keeps its mapped value.
                    var animal = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAnimal == entity.CodAnimalInt);
                    if (animal != null)
                        entity.CodAnimal = animal!.RowId;

                    // Same translation for the tank; this and the two lookups above cost three
                    // queries per item, on top of the RowId lookup.
                    var tanque = await _tanqueRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTanque == entity.CodTanqueInt);
                    if (tanque != null)
                        entity.CodTanque = tanque!.RowId;

                    // The stored row receives the sample date, the four quality values and the
                    // resolved references from the payload.
                    if (_entity != null)
                    {
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodAnimal = entity.CodAnimal;
                        _entity.CodTanque = entity.CodTanque;
                        _entity.DatAmostra = entity.DatAmostra;
                        _entity.VlrCcs = entity.VlrCcs;
                        _entity.VlrCbt = entity.VlrCbt;
                        _entity.VlrGordura = entity.VlrGordura;
                        _entity.VlrProteina = entity.VlrProteina;
                        _entity.CodAnaliseLeite = entity.CodAnaliseLeite;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        // Update attaches the untracked row and marks all its columns as modified.
                        _analiseLeiteRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _analiseLeiteRepository.Context.AddAsync(entity);
                    }
                }

                // Saves the milk-analysis batch in one call, after all items have been processed.
                await _analiseLeiteRepository.Context.SaveChangesAsync();
            }
        }

        // Last counter step for this table; the two broadcasts that follow send the updated totals
        // to every client.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
