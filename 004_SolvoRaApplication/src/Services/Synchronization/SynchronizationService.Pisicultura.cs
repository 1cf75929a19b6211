/*
 * Imports fish-farming records from a synchronization payload into the local database, with one
 * method per table. Each method takes its list from the result DTO and maps it with Mapster into
 * entities. It stamps each entity with the run's shared sync date and looks up a local row by
 * RowId without tracking. It then copies the received fields onto that row and marks it updated,
 * or queues the new entity, and saves once per table. Progress goes to all hub clients before and
 * after each table, and ItemSinc serves as the key for that table's counters. Harvest and lot
 * records translate integer codes into RowIds through other tables, so those links resolve only
 * for referenced rows already stored locally.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Domain.Entities.Pisicultura;
using Mapster;
using Microsoft.EntityFrameworkCore;

// ReSharper disable once CheckNamespace
namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService
{
    /// <summary>
    /// Upserts harvest records and links each one to its lot through the lot's integer code.
    /// </summary>
    private async Task PisciDespesca(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // qtd is a nullable int, so a null result or list leaves it null; null > 0 is false, so
        // import is skipped and qtd ?? 0 adds nothing to the counters below.
        var qtd = resultSynchronization?.PISCI_DESPESCA?.Count;
        // ItemSinc is both the label sent to clients and the key used to find this table's
        // counters in the dictionary at the end.
        infoProgressSync.ItemSinc = "PISCI_DESPESCA";

        // Clients are told which table is starting before any database work, so they see the table
        // change even when nothing is imported.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Mapster builds new, untracked entity instances from the DTO list; these are either
            // inserted or used only as a source of values.
            var entities = resultSynchronization?.PISCI_DESPESCA?.Adapt<ICollection<PisciDespesca>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    // Every record in this run carries the same _dataSyncronization value, so rows
                    // written together can be recognized by their shared timestamp.
                    entity.DatSincronizacao = _dataSyncronization;

                    // The existing row is read with AsNoTracking, so it is detached and only
                    // reaches the database through the explicit Update call below.
                    var _entity = await _pisciDespescaRepository.Entity.AsNoTracking()
                         .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Resolves the received integer lot code into the local lot's RowId. For
                    // example, CodPisciLoteInt 12 and a stored lot with CodPisciLote 12 makes
                    // CodPisciLote that lot's RowId; with no match, the value Mapster set is kept.
                    var _pisciLote = await _pisciLoteRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPisciLote == entity.CodPisciLoteInt);

                    if (_pisciLote != null)
                    {
                        entity.CodPisciLote = _pisciLote.RowId;
                    }
             
                    // Only the listed fields are copied onto the stored row; its RowId and any
                    // unlisted columns keep their fetched values, and Update marks the whole
                    // entity as modified.
                    if (_entity != null)
                    {
                        _entity.CodPisciLote = entity.CodPisciLote;
                        _entity.NuPesoFinal = entity.NuPesoFinal;
                        _entity.DatSaida = entity.DatSaida;
                        _entity.NuAnimaisDespescado = entity.NuAnimaisDespescado;
                        _entity.FlgKiloPGrama = entity.FlgKiloPGrama;
                        _entity.CodPisciDespesca = entity.CodPisciDespesca;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _pisciDespescaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // AddAsync only queues the insert in the context; nothing is written until
                        // SaveChangesAsync after the loop.
                        await _pisciDespescaRepository.Context.AddAsync(entity);
                    }
                }

                // One save per table sends all queued updates and inserts together, after every
                // record has been looked up.
                await _pisciDespescaRepository.Context.SaveChangesAsync();
            }
        }

        // The counters grow by the number of records received, not by the number written. Five
        // received records add 5 here even if some update rows instead of inserting them.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        // The second message carries the whole per-table dictionary, so clients can refresh every
        // table's totals, not only this one.
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts species records by RowId without resolving any links; lot records point at species
    /// by matching CodPisciEspecie.
    /// </summary>
    private async Task PisciEspecie(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.PISCI_ESPECIE?.Count;
        infoProgressSync.ItemSinc = "PISCI_ESPECIE";

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.PISCI_ESPECIE?.Adapt<ICollection<PisciEspecie>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                     
                    var _entity = await _pisciEspecieRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    if (_entity != null)
                    {
                        _entity.NmEspecie = entity.NmEspecie;
                        _entity.CodPisciEspecie = entity.CodPisciEspecie;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // The detached row fetched above is attached and marked modified here, so
                        // the field copies above are what gets saved.
                        _pisciEspecieRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _pisciEspecieRepository.Context.AddAsync(entity);
                    }
                }

                await _pisciEspecieRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts lot records and resolves three links (property, species and production system) from
    /// integer codes to local RowIds before saving.
    /// </summary>
    private async Task PisciLote(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.PISCI_LOTE?.Count;
        infoProgressSync.ItemSinc = "PISCI_LOTE";

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.PISCI_LOTE?.Adapt<ICollection<PisciLote>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _pisciLoteRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // The lot's property link is resolved like the others. For example,
                    // CodPropriedadeInt 7 and a stored property with CodPropriedade 7 sets
                    // CodPropriedade to that property's RowId; with no match, the mapped value
                    // stays.
                    var _propriedade = await _propriedadeRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);

                    if (_propriedade != null)
                    {
                        entity.CodPropriedade = _propriedade.RowId;
                    }

                    // The species lookup sees only species already saved, so PisciEspecie must run
                    // earlier in the same sync for new species to be linked.
                    var _pisciEspecie = await _pisciEspecieRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPisciEspecie == entity.CodPisciEspecieInt);

                    if (_pisciEspecie != null)
                    {
                        entity.CodPisciEspecie = _pisciEspecie.RowId;
                    }

                    // The production system lookup depends on rows saved by PisciSistemaProd in
                    // the same way.
                    var _pisciSistemaProd = await _pisciSistemaProdRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPisciSistemaProd == entity.CodPisciSistemaProdInt);

                    if (_pisciSistemaProd != null)
                    {
                        entity.CodPisciSistemaProd = _pisciSistemaProd.RowId;
                    }

                    // The resolved link values are copied onto the existing row, so a link that
                    // failed to resolve overwrites the stored link with the mapped value.
                    if (_entity != null)
                    {
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodPisciEspecie = entity.CodPisciEspecie;
                        _entity.CodPisciSistemaProd = entity.CodPisciSistemaProd;
                        _entity.NmLote = entity.NmLote;
                        _entity.NuAnimais = entity.NuAnimais;
                        _entity.NuPesoInicial = entity.NuPesoInicial;
                        _entity.NuPrevPesoFinal = entity.NuPrevPesoFinal;
                        _entity.DatEntrada = entity.DatEntrada;
                        _entity.DatPrevSaida = entity.DatPrevSaida;
                        _entity.NuAreaTotal = entity.NuAreaTotal;
                        _entity.NuTanqueViveiro = entity.NuTanqueViveiro;
                        _entity.DatEncerramentoLote = entity.DatEncerramentoLote;
                        _entity.CodStatus = entity.CodStatus;
                        _entity.FlgKiloPGrama = entity.FlgKiloPGrama;
                        _entity.CodPisciLote = entity.CodPisciLote;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _pisciLoteRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _pisciLoteRepository.Context.AddAsync(entity);
                    }
                }

                // Lots saved here become visible to the lot lookup in PisciDespesca only after
                // this save, since that lookup queries the database.
                await _pisciLoteRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts commercialization product records, dropping repeated RowIds and skipping deleted
    /// records that have no local row.
    /// </summary>
    private async Task PisciProdutoComercializacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.PISCI_PRODUTO_COMERCIALIZACAO?.Count;
        infoProgressSync.ItemSinc = "PISCI_PRODUTO_COMERCIALIZACAO";

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            if (resultSynchronization?.PISCI_PRODUTO_COMERCIALIZACAO == null || !resultSynchronization.PISCI_PRODUTO_COMERCIALIZACAO.Any())
            {
                return;
            }

            // Only the first record per RowId is kept. Otherwise two records with the same key
            // could both be added in the same save. Deleted records only update rows that already
            // exist locally. For example, 5 received with 1 deleted and not stored locally and 2
            // sharing a RowId gives 3 written, while qtd still counts 5.
            var entityDataPisciProdutoComercializacao = resultSynchronization?.PISCI_PRODUTO_COMERCIALIZACAO?
                .GroupBy(p => p.RowId)
                .Select(g => g.First())
                .ToList();

            // Only the deduplicated list is mapped, so each RowId yields at most one entity in
            // this save.
            var entities = entityDataPisciProdutoComercializacao.Adapt<ICollection<PisciProdutoComercializacao>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // Lookup by RowId decides between updating the stored row and inserting the
                    // received one.
                    var _entity = await _pisciProdutoComercializacaoRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // The deletion date is copied as received, so a deletion from the server
                    // marks the local row.
                    if (_entity != null)
                    {
                        _entity.DscProdComercializacao = entity.DscProdComercializacao;
                        _entity.CodPisciProdutoComercializacao = entity.CodPisciProdutoComercializacao;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _pisciProdutoComercializacaoRepository.Context.Update(_entity);
                    }
                    else if (entity.DatExclusao == null)
                    {
                        // A new product is inserted only when it has no deletion date, so a record
                        // deleted on the server before this device ever stored it is never created
                        // here.
                        await _pisciProdutoComercializacaoRepository.Context.AddAsync(entity);
                    }
                }

                // Deleted records that were skipped still count in qtd below, because the counters
                // use the received count.
                await _pisciProdutoComercializacaoRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }


    /// <summary>
    /// Upserts production system records by RowId; lot records link to them through
    /// CodPisciSistemaProd.
    /// </summary>
    private async Task PisciSistemaProd(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.PISCI_SISTEMA_PROD?.Count;
        infoProgressSync.ItemSinc = "PISCI_SISTEMA_PROD";

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.PISCI_SISTEMA_PROD?.Adapt<ICollection<PisciSistemaProd>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // As in the other methods, a match on RowId means update and no match means
                    // insert; nothing here is deduplicated before the loop.
                    var _entity = await _pisciSistemaProdRepository.Entity.AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    if (_entity != null)
                    {
                        _entity.DscSistemaProd = entity.DscSistemaProd;
                        _entity.CodPisciSistemaProd = entity.CodPisciSistemaProd;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _pisciSistemaProdRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _pisciSistemaProdRepository.Context.AddAsync(entity);
                    }
                }

                // Changes for this table are saved together after the loop, before the counters
                // and final progress messages are sent.
                await _pisciSistemaProdRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
