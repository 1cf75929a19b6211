/*
 * Imports several lists of records from a synchronization result into the database, one method per
 * list, all following the same steps. Each method names the current item in infoProgressSync and
 * sends it to all hub clients. It then maps the DTO list to entities with Mapster and, for each
 * record, looks up an existing row by RowId and resolves integer codes to the RowIds of referenced
 * rows. An existing row gets its fields overwritten; otherwise the record is added, and the batch
 * is saved once. After that, the processed count is added to the shared dictionary and to
 * QtdItensSinc, and both are sent again. CorteManejo reads lots from the table CorteLote writes,
 * so a lot it references is found only if that lot was already saved, for example by running
 * CorteLote first.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Upserts CORTE_ESTACAO_MONTA records and stamps each with _dataSyncronization. Before saving,
    /// the property code is swapped for the matching propriedade RowId.
    /// </summary>
    private async Task CorteEstacaoMonta(ResultSynchronizationDto? resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        // qtd is null when the result or its list is null. The lifted comparison below is false
        // for null, and GetValueOrDefault later turns null into 0.
        var qtd = resultSynchronization?.CORTE_ESTACAO_MONTA?.Count;
        infoProgressSync.ItemSinc = "CORTE_ESTACAO_MONTA";
        // The item name is sent before any work, so clients see the current item even when the
        // list is empty.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // This runs only when qtd > 0, so the list is not null here. Adapt maps the whole list
            // into new entity instances before the loop starts.
            foreach (var entity in resultSynchronization?.CORTE_ESTACAO_MONTA.Adapt<ICollection<CorteEstacaoMonta>>()!)
            {
                // For a new row this stamp is what gets saved. For an existing row the same value
                // is copied again onto the loaded instance.
                entity.DatSincronizacao = _dataSyncronization;

                // The row is loaded with AsNoTracking, so changes made to it are not picked up
                // until Update attaches it below.
                var _entity = await _corteEstacaoMontaRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                // Matches the property by its integer code. With CodPropriedadeInt 7 and a
                // propriedade whose CodPropriedade is 7, entity.CodPropriedade becomes that row's
                // RowId. With no match, the value mapped from the DTO is kept.
                var codPropriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                if (codPropriedade is not null)
                    entity.CodPropriedade = codPropriedade.RowId;

                // Only the fields listed here come from the incoming record. Every other field
                // keeps the value loaded from the database, and Update writes those values back
                // unchanged.
                if (_entity is not null)
                {
                    _entity.CodPropriedade = entity.CodPropriedade;
                    _entity.DatInicio = entity.DatInicio;
                    _entity.DatTermino = entity.DatTermino;
                    _entity.NmEstacaoMonta = entity.NmEstacaoMonta;
                    _entity.CodCorteEstacaoMonta = entity.CodCorteEstacaoMonta;
                    _entity.DatSincronizacao = _dataSyncronization;
                    _entity.DatExclusao = entity.DatExclusao;
                    _entity.DatAlteracao = entity.DatAlteracao;
                    // Update attaches the untracked instance and marks it modified. Nothing is
                    // written until SaveChangesAsync runs after the loop.
                    _corteEstacaoMontaRepository.Context.Update(_entity);
                }
                else
                {
                    await _corteEstacaoMontaRepository.Context.AddAsync(entity);
                }
            }

            // One save covers the whole batch. If it throws, the exception skips the count updates
            // and progress messages below.
            await _corteEstacaoMontaRepository.Context.SaveChangesAsync();
        }

        // Looks up the entry under the item name set above, so the dictionary must already hold
        // that key. Three records add 3, and a null list adds 0.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        // Sends the per-item counts after the overall progress, so clients get both totals for
        // this item.
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts CORTE_FASE records. This method resolves no referenced codes, so mapped values are
    /// stored as they arrive.
    /// </summary>
    private async Task CorteFase(ResultSynchronizationDto? resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        var qtd = resultSynchronization?.CORTE_FASE?.Count;
        infoProgressSync.ItemSinc = "CORTE_FASE";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // The `!` only silences the nullability warning, because the qtd > 0 check already
            // guarantees the list exists.
            foreach (var entity in resultSynchronization?.CORTE_FASE.Adapt<ICollection<CorteFase>>()!)
            {
                entity.DatSincronizacao = _dataSyncronization;

                var _entity = await _corteFaseRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                // An existing phase gets only its name, code, sync stamp and deletion and change
                // dates from the incoming record.
                if (_entity is not null)
                {
                    _entity.NmFase = entity.NmFase;
                    _entity.CodCorteFase = entity.CodCorteFase;
                    _entity.DatSincronizacao = _dataSyncronization;
                    _entity.DatExclusao = entity.DatExclusao;
                    _entity.DatAlteracao = entity.DatAlteracao;
                    _corteFaseRepository.Context.Update(_entity);
                }
                else
                {
                    await _corteFaseRepository.Context.AddAsync(entity);
                }
            }

            // Saves every add and update of this batch together.
            await _corteFaseRepository.Context.SaveChangesAsync();
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts CORTE_HIS_VALORES_ANIMAIS records after resolving three referenced codes to RowIds:
    /// animal values, animal category and property.
    /// </summary>
    private async Task CorteHisValoresAnimais(ResultSynchronizationDto? resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        var qtd = resultSynchronization?.CORTE_HIS_VALORES_ANIMAIS?.Count;
        infoProgressSync.ItemSinc = "CORTE_HIS_VALORES_ANIMAIS";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            foreach (var entity in resultSynchronization?.CORTE_HIS_VALORES_ANIMAIS.Adapt<ICollection<CorteHisValoresAnimais>>()!)
            {
                entity.DatSincronizacao = _dataSyncronization;

                var _entity = await _corteHisValoresAnimaisRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                // The animal-values row is matched by its integer code, and CodValoresAnimais is
                // replaced with that row's RowId. The update branch below copies all three
                // resolved links onto an existing row.
                var codValoresAnimais = await _corteValoresAnimaisRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodValoresAnimais == entity.CodValoresAnimaisInt);
                if (codValoresAnimais is not null)
                    entity.CodValoresAnimais = codValoresAnimais.RowId;

                // Same swap for the animal category. Without a match, the mapped
                // CodCategoriaAnimal stays.
                var codCategoriaAnimal = await _categoriaAnimalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCategoriaAnimal == entity.CodCategoriaAnimalInt);
                if (codCategoriaAnimal is not null)
                    entity.CodCategoriaAnimal = codCategoriaAnimal.RowId;

                // Same swap for the property, matched on CodPropriedadeInt.
                var codPropriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                if (codPropriedade is not null)
                    entity.CodPropriedade = codPropriedade.RowId;

                // This branch order is the reverse of the other methods, adding first. The result
                // is the same add-or-update choice on RowId.
                if (_entity is null)
                {
                    await _corteHisValoresAnimaisRepository.Context.AddAsync(entity);
                }
                else
                {
                    _entity.CodValoresAnimais = entity.CodValoresAnimais;
                    _entity.CodCategoriaAnimal = entity.CodCategoriaAnimal;
                    _entity.CodPropriedade = entity.CodPropriedade;
                    _entity.VlrUnitario = entity.VlrUnitario;
                    _entity.NuVidaUtil = entity.NuVidaUtil;
                    _entity.Unidade = entity.Unidade;
                    _entity.PesoMedioCategoria = entity.PesoMedioCategoria;
                    _entity.VlrMedioCategoria = entity.VlrMedioCategoria;
                    // Besides the three links, the update copies values, useful life, unit,
                    // average weight and value, and its own code.
                    _entity.CodHisValoresAnimais = entity.CodHisValoresAnimais;
                    _entity.DatSincronizacao = _dataSyncronization;
                    _entity.DatExclusao = entity.DatExclusao;
                    _entity.DatAlteracao = entity.DatAlteracao;
                    _corteHisValoresAnimaisRepository.Context.Update(_entity);
                }
            }

            // A single save covers the whole batch of history rows.
            await _corteHisValoresAnimaisRepository.Context.SaveChangesAsync();
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts CORTE_LOTE records. These rows are the lots that CorteManejo later resolves by
    /// CodCorteLote.
    /// </summary>
    private async Task CorteLote(ResultSynchronizationDto? resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        var qtd = resultSynchronization?.CORTE_LOTE?.Count;
        infoProgressSync.ItemSinc = "CORTE_LOTE";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            foreach (var entity in resultSynchronization?.CORTE_LOTE.Adapt<ICollection<CorteLote>>()!)
            {
                entity.DatSincronizacao = _dataSyncronization;

                var _entity = await _corteLoteRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                // Resolves the property by its integer code. If none matches, CodPropriedade keeps
                // the mapped value.
                var codPropriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                if (codPropriedade is not null)
                    entity.CodPropriedade = codPropriedade.RowId;

                // Resolves the animal category by CodCorteAnimalCategoriaInt and replaces the code
                // with that row's RowId.
                var codCorteAnimalCategoria = await _corteAnimalCategoriaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCorteAnimalCategoria == entity.CodCorteAnimalCategoriaInt);
                if (codCorteAnimalCategoria is not null)
                    entity.CodCorteAnimalCategoria = codCorteAnimalCategoria.RowId;

                if (_entity is not null)
                {
                    _entity.CodPropriedade = entity.CodPropriedade;
                    _entity.CodCorteAnimalCategoria = entity.CodCorteAnimalCategoria;
                    _entity.NmLote = entity.NmLote;
                    _entity.DatAtivacao = entity.DatAtivacao;
                    _entity.DatDesativacao = entity.DatDesativacao;
                    _entity.NuAnimais = entity.NuAnimais;
                    // The migration and deactivation flags and the activation dates are
                    // overwritten from the incoming record, as are the animal count and lot name.
                    _entity.FlgMigracaoDados = entity.FlgMigracaoDados;
                    _entity.FlgDesativado = entity.FlgDesativado;
                    _entity.CodCorteLote = entity.CodCorteLote;
                    _entity.DatSincronizacao = _dataSyncronization;
                    _entity.DatExclusao = entity.DatExclusao;
                    _entity.DatAlteracao = entity.DatAlteracao;
                    _corteLoteRepository.Context.Update(_entity);
                }
                else
                {
                    await _corteLoteRepository.Context.AddAsync(entity);
                }
            }

            // All lots of the batch are written here, so after this call CorteManejo can find them
            // by code.
            await _corteLoteRepository.Context.SaveChangesAsync();
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts CORTE_MANEJO records. Before saving, the lot code and handling-type code are
    /// resolved to RowIds.
    /// </summary>
    private async Task CorteManejo(ResultSynchronizationDto? resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        var qtd = resultSynchronization?.CORTE_MANEJO?.Count;
        infoProgressSync.ItemSinc = "CORTE_MANEJO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            foreach (var entity in resultSynchronization?.CORTE_MANEJO.Adapt<ICollection<CorteManejo>>()!)
            {
                entity.DatSincronizacao = _dataSyncronization;

                var _entity = await _corteManejoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                // Searches the lot table by its integer code. A lot added in this same run is
                // found only if its batch was already saved, because the query reads the database
                // rather than unsaved tracked entries.
                var codCorteLote = await _corteLoteRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCorteLote == entity.CodCorteLoteInt);
                if (codCorteLote is not null)
                    entity.CodCorteLote = codCorteLote.RowId;

                // Resolves the handling type by CodCorteTipoManejoInt. With no match, the mapped
                // value stays.
                var codCorteTipoManejo = await _corteTipoManejoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCorteTipoManejo == entity.CodCorteTipoManejoInt);
                if (codCorteTipoManejo is not null)
                    entity.CodCorteTipoManejo = codCorteTipoManejo.RowId;

                // An existing handling row takes the resolved links, date, quantity, observation,
                // code and dates from the incoming record.
                if (_entity is not null)
                {
                    _entity.CodCorteLote = entity.CodCorteLote;
                    _entity.CodCorteTipoManejo = entity.CodCorteTipoManejo;
                    _entity.DatManejo = entity.DatManejo;
                    _entity.NuQtdRealizada = entity.NuQtdRealizada;
                    _entity.Observacao = entity.Observacao;
                    _entity.CodCorteManejo = entity.CodCorteManejo;
                    _entity.DatSincronizacao = _dataSyncronization;
                    _entity.DatExclusao = entity.DatExclusao;
                    _entity.DatAlteracao = entity.DatAlteracao;
                    _corteManejoRepository.Context.Update(_entity);
                }
                else
                {
                    await _corteManejoRepository.Context.AddAsync(entity);
                }
            }

            // Saves the whole batch, then the counts below are updated and sent.
            await _corteManejoRepository.Context.SaveChangesAsync();
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
