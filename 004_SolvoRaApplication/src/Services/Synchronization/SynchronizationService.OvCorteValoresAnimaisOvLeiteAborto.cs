/*
 * Imports incoming rows for the OV_CORTE_VALORES_ANIMAIS, VISITA_INDICADOR_OV_CORTE,
 * OV_LEITE_ABORTO and OV_LEITE_ANALISE_LEITE lists into the local database, one list per method.
 * Each method follows the same path: it announces its list name to every SignalR client, maps the
 * DTOs to entities with Mapster, turns integer foreign codes into local RowIds, then updates the
 * row found by RowId or adds a new one, and saves once. Afterwards it adds the batch size to the
 * per-list and overall counters and broadcasts both. The methods share the progress objects passed
 * in, the sync timestamp _dataSyncronization and the hub context, and each one overwrites ItemSinc
 * before reporting.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte; // Entidades de Ovino/Caprino Corte
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite; // Entidades de Ovino/Caprino Leite
using SolvoRa.Domain.Entities.Propriedade;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Mapster;
using System.IO;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Repositories for the corte tables. The categoria repository is only read here, to turn
    /// CodOvCorteAnimalCategoriaInt into the category's RowId.
    /// </summary>
    private readonly IRepository<OvCorteAnimalCategoria> _ovCorteAnimalCategoriaRepository;
    private readonly IRepository<OvCorteValoresAnimais> _ovCorteValoresAnimaisRepository;
    private readonly IRepository<VisitaIndicadorOvCorte> _visitaIndicadorOvCorteRepository;

    /// <summary>
    /// The aborto and análise repositories are written to. The animal and cobertura repositories
    /// are only queried, to resolve the integer codes carried by incoming rows.
    /// </summary>
    private readonly IRepository<OvLeiteAborto> _ovLeiteAbortoRepository;
    private readonly IRepository<OvLeiteAnaliseLeite> _ovLeiteAnaliseLeiteRepository;
    private readonly IRepository<OvLeiteAnimal> _ovLeiteAnimalRepository;
    private readonly IRepository<OvLeiteCobertura> _ovLeiteCoberturaRepository;

    /// <summary>
    /// Read only, to translate CodVisitaInt on incoming indicator rows into the local Visita RowId.
    /// </summary>
    private readonly IRepository<Visita> _visitaRepository;


    /// <summary>
    /// Upserts OV_CORTE_VALORES_ANIMAIS rows. The other three methods repeat this shape and differ
    /// only in the list, repository, lookups and copied fields.
    /// </summary>
    private async Task OvCorteValoresAnimais(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // qtd is a nullable int and is null when either the result or the list is missing. The
        // lifted comparison below treats null as not greater than zero, so a missing list and an
        // empty list both go straight to progress reporting.
        var qtd = resultSynchronization?.OV_CORTE_VALORES_ANIMAIS?.Count;
        infoProgressSync.ItemSinc = "OV_CORTE_VALORES_ANIMAIS";
        // Broadcast before any work, so clients show which list is being imported even when the
        // batch is empty.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Mapster builds new entity objects from the DTOs, carrying their RowId and the
            // integer codes used by the lookups below.
            var result = resultSynchronization?.OV_CORTE_VALORES_ANIMAIS.Adapt<ICollection<OvCorteValoresAnimais>>();

            if (result != null)
            {
                foreach (var entity in result)
                {
                    // Stamped before the existing-row check so that a newly added row also carries
                    // the shared sync time.
                    entity.DatSincronizacao = _dataSyncronization;

                    // RowId is the match key between incoming and stored rows. The query goes to
                    // the database, so it does not find a row added earlier in this same loop but
                    // not yet saved.
                    var _entity = await _ovCorteValoresAnimaisRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Incoming rows name their propriedade by the integer CodPropriedade, and this
                    // lookup swaps it for the local RowId. When no propriedade matches,
                    // CodPropriedade keeps whatever value the mapping gave it.
                    var propriedade = await _propriedadeRepository.Entity.AsNoTracking()
                             .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);

                    if (propriedade != null)
                        entity.CodPropriedade = propriedade.RowId;

                    // Same translation for the category. Each record therefore costs three queries
                    // in this method, so a batch of 100 records issues 300 lookups before the
                    // single save.
                    var ovCorteAnimalCategoria = await _ovCorteAnimalCategoriaRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvCorteAnimalCategoria == entity.CodOvCorteAnimalCategoriaInt);
                    if (ovCorteAnimalCategoria != null)
                        entity.CodOvCorteAnimalCategoria = ovCorteAnimalCategoria.RowId;

                    // The stored row was read without tracking, so its fields are overwritten from
                    // the incoming entity and Update attaches it as modified. RowId itself is not
                    // touched.
                    if (_entity != null)
                    {
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodOvCorteAnimalCategoria = entity.CodOvCorteAnimalCategoria;
                        _entity.VlrUnitario = entity.VlrUnitario;
                        _entity.NuVidaUtil = entity.NuVidaUtil;
                        _entity.PesoMedioCategoria = entity.PesoMedioCategoria;
                        _entity.VlrMedioCategoria = entity.VlrMedioCategoria;
                        _entity.CodOvCorteValoresAnimais = entity.CodOvCorteValoresAnimais;
                        // Uses the shared timestamp rather than the incoming value, so the update
                        // and insert paths record the same sync time.
                        _entity.DatSincronizacao = _dataSyncronization;
                        // DatExclusao is copied like any other field, so a deletion date from the
                        // source is stored on the row instead of the row being removed.
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _ovCorteValoresAnimaisRepository.Context.Update(_entity);
                    }
                    else
                        await _ovCorteValoresAnimaisRepository.Context.AddAsync(entity);
                }

                // One save per list commits every add and update from the loop together. If it
                // throws, the counters below are not advanced for this list.
                await _ovCorteValoresAnimaisRepository.Context.SaveChangesAsync();
            }
        }

        //progress bar back
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        // Both counters grow by the received count, not by the number of rows saved. When qtd is
        // null the coalesce adds 0; with 5 records, each counter rises by 5. The per-list entry is
        // found by the ItemSinc name set at the top.
        infoProgressSync.QtdItensSinc += (qtd ?? 0);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        // Sends the whole per-list dictionary so clients can refresh every list's count, not only
        // this one.
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts VISITA_INDICADOR_OV_CORTE rows. Only the visit link is resolved; this list has no
    /// propriedade lookup.
    /// </summary>
    private async Task VisitaIndicadorOvCorte(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.VISITA_INDICADOR_OV_CORTE?.Count;
        infoProgressSync.ItemSinc = "VISITA_INDICADOR_OV_CORTE";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var result = resultSynchronization?.VISITA_INDICADOR_OV_CORTE.Adapt<ICollection<VisitaIndicadorOvCorte>>();

            if (result != null)
            {
                foreach (var entity in result)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _visitaIndicadorOvCorteRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // CodVisitaInt is matched against Visita.CodVisita. An unmatched visit leaves
                    // CodVisita as the mapping set it.
                    var visita = await _visitaRepository.Entity.AsNoTracking()
                             .FirstOrDefaultAsync(x => x.CodVisita == entity.CodVisitaInt);

                    if (visita != null)
                        entity.CodVisita = visita.RowId;

                    // Every animal-count field is copied over the stored row, and RowId stays the
                    // match key.
                    if (_entity != null)
                    {
                        _entity.CodVisita = entity.CodVisita;
                        _entity.NuFemDoadoras = entity.NuFemDoadoras;
                        _entity.NuFem3A6 = entity.NuFem3A6;
                        _entity.NuMacho0A3 = entity.NuMacho0A3;
                        _entity.NuRufioes = entity.NuRufioes;
                        _entity.NuMatrizesSecas = entity.NuMatrizesSecas;
                        _entity.NuMatrizesAdultas = entity.NuMatrizesAdultas;
                        _entity.NuMacho3A6 = entity.NuMacho3A6;
                        _entity.NuFem0A3 = entity.NuFem0A3;
                        _entity.NuReprodutores = entity.NuReprodutores;
                        _entity.NuMatrizesLactacao = entity.NuMatrizesLactacao;
                        _entity.NuMachos6Acima = entity.NuMachos6Acima;
                        _entity.NuFemeas6Acima = entity.NuFemeas6Acima;
                        _entity.CodVisitaIndicadorOvCorte = entity.CodVisitaIndicadorOvCorte;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _visitaIndicadorOvCorteRepository.Context.Update(_entity);
                    }
                    else
                        await _visitaIndicadorOvCorteRepository.Context.AddAsync(entity);
                }

                // Saves this list's batch once, after every record has been added or marked for
                // update.
                await _visitaIndicadorOvCorteRepository.Context.SaveChangesAsync();
            }
        }

        //progress bar back
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        // Counters advance by the received count. An empty or missing list adds 0 but still
        // triggers both broadcasts.
        infoProgressSync.QtdItensSinc += (qtd ?? 0);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts OV_LEITE_ABORTO rows, whose only foreign link is the cobertura.
    /// </summary>
    private async Task OvLeiteAborto(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.OV_LEITE_ABORTO?.Count;
        infoProgressSync.ItemSinc = "OV_LEITE_ABORTO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var result = resultSynchronization?.OV_LEITE_ABORTO.Adapt<ICollection<OvLeiteAborto>>();

            if (result != null)
            {
                foreach (var entity in result)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _ovLeiteAbortoRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // The cobertura is found by its integer code and replaced by its RowId. The
                    // link resolves only if that cobertura is already in the database; otherwise
                    // the mapped value is kept.
                    var ovLeiteCobertura = await _ovLeiteCoberturaRepository.Entity.AsNoTracking()
                             .FirstOrDefaultAsync(x => x.CodOvLeiteCobertura == entity.CodOvLeiteCoberturaInt);

                    if (ovLeiteCobertura != null)
                        entity.CodOvLeiteCobertura = ovLeiteCobertura.RowId;


                    // On update, only the cobertura link, the abortion date, the code and the
                    // sync, deletion and change dates are copied.
                    if (_entity != null)
                    {
                        _entity.CodOvLeiteCobertura = entity.CodOvLeiteCobertura;
                        _entity.DatAborto = entity.DatAborto;
                        _entity.CodOvLeiteAborto = entity.CodOvLeiteAborto;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _ovLeiteAbortoRepository.Context.Update(_entity);
                    }
                    else
                        await _ovLeiteAbortoRepository.Context.AddAsync(entity);
                }

                // One save commits all aborto adds and updates for this batch.
                await _ovLeiteAbortoRepository.Context.SaveChangesAsync();
            }
        }

        //progress bar back
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        // Adds the received count to the overall total, matching the per-list increment above it.
        infoProgressSync.QtdItensSinc += (qtd ?? 0);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts OV_LEITE_ANALISE_LEITE rows, resolving both the propriedade and the animal before
    /// writing.
    /// </summary>
    private async Task OvLeiteAnaliseLeite(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.OV_LEITE_ANALISE_LEITE?.Count;
        infoProgressSync.ItemSinc = "OV_LEITE_ANALISE_LEITE";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var result = resultSynchronization?.OV_LEITE_ANALISE_LEITE.Adapt<ICollection<OvLeiteAnaliseLeite>>();

            if (result != null)
            {
                foreach (var entity in result)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _ovLeiteAnaliseLeiteRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Resolved against the same propriedade table as the corte values. A miss
                    // keeps the mapped CodPropriedade.
                    var propriedade = await _propriedadeRepository.Entity.AsNoTracking()
                             .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);

                    if (propriedade != null)
                        entity.CodPropriedade = propriedade.RowId;

                    // The animal's integer code becomes its local RowId. The animal must already
                    // be stored for the link to resolve.
                    var ovLeiteAnimal = await _ovLeiteAnimalRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteAnimal == entity.CodOvLeiteAnimalInt);
                    if (ovLeiteAnimal != null)
                        entity.CodOvLeiteAnimal = ovLeiteAnimal.RowId;

                    // Overwrites the sample date and the four analysis values along with the links
                    // and dates, then marks the detached row as modified.
                    if (_entity != null)
                    {
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodOvLeiteAnimal = entity.CodOvLeiteAnimal;
                        _entity.DatAmostra = entity.DatAmostra;
                        _entity.VlrCbt = entity.VlrCbt;
                        _entity.VlrCcs = entity.VlrCcs;
                        _entity.VlrGordura = entity.VlrGordura;
                        _entity.VlrProteina = entity.VlrProteina;
                        _entity.CodOvLeiteAnaliseLeite = entity.CodOvLeiteAnaliseLeite;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _ovLeiteAnaliseLeiteRepository.Context.Update(_entity);
                    }
                    else
                        await _ovLeiteAnaliseLeiteRepository.Context.AddAsync(entity);
                }

                // Commits the whole analysis batch at once. A failure here skips the progress
                // updates that follow.
                await _ovLeiteAnaliseLeiteRepository.Context.SaveChangesAsync();
            }
        }

        //progress bar back
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        // Adds the received count to the overall total, then both snapshots go to every connected
        // client.
        infoProgressSync.QtdItensSinc += (qtd ?? 0);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
