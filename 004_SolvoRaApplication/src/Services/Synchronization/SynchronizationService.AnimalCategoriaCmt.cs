/*
 * Imports lists of animals, animal categories and CMT records from a ResultSynchronizationDto into
 * the local database, reporting progress to every SignalR client as it goes. Each step records the
 * item name and announces it, maps the DTO list to entities with Mapster, and upserts each entity
 * by RowId: a row already stored has its fields overwritten and is marked for update, otherwise
 * the mapped entity is added. Foreign keys that arrive as integer codes (the *Int properties) are
 * first translated into the RowId of the matching local row. One SaveChangesAsync per step commits
 * the batch, and then the counters are raised and progress is sent again.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        //Main Tables
        #region Main
        private async Task Animal(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // qtd is null when the DTO or its ANIMAL list is null; the lifted comparison qtd > 0
            // is then false, so nothing is imported, but progress is still reported with 0 added.
            int? qtd = resultSynchronization?.ANIMAL?.Count;
            // nameof yields "ANIMAL", which is also the key used below to find this item's entry
            // in infoSynchronizationDictionary.
            infoProgressSync.ItemSinc = nameof(resultSynchronization.ANIMAL).ToUpper();
            // Clients are told which table is being synchronized before any database work starts.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                // Mapster builds new Animal instances from the DTOs, so none of them is tracked by
                // the context yet.
                var entityList = resultSynchronization.ANIMAL.Adapt<ICollection<Animal>>();
                if (entityList != null)
                {
                    foreach (var entity in entityList)
                    {
                        // Every incoming entity gets the same synchronization timestamp, so rows
                        // added here carry it too.
                        entity.DatSincronizacao = _dataSyncronization;
                        // The lookup queries the database, so entities added earlier in this loop
                        // are not seen until SaveChangesAsync runs; AsNoTracking returns a
                        // detached instance that Update attaches later.
                        Animal _entity = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        // Each lookup turns the source's integer code into the local RowId. For
                        // example, CodEspecieInt 3 finds the Especie whose CodEspecie is 3, and
                        // that row's RowId is stored in CodEspecie. With no match, the value
                        // Mapster produced is left as it is.
                        var especie = await _especieRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodEspecie == entity.CodEspecieInt);
                        if (especie != null)
                            entity.CodEspecie = especie.RowId;

                        var tipoUso = await _tipoUsoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoUso == entity.CodTipoUsoInt);
                        if (tipoUso != null)
                            entity.CodTipoUso = tipoUso.RowId;

                        var categoriaAnimal = await _categoriaAnimalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCategoriaAnimal == entity.CodCategoriaAnimalInt);
                        if (categoriaAnimal != null)
                            entity.CodCategoriaAnimal = categoriaAnimal.RowId;

                        var loteProducao = await _loteProducaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodLoteProducao == entity.CodLoteProducaoInt);
                        if (loteProducao != null)
                            entity.CodLoteProducao = loteProducao.RowId;

                        var parto = await _partoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodParto == entity.CodPartoInt);
                        if (parto != null)
                            entity.CodParto = parto.RowId;

                        var propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                        if (propriedade != null)
                            entity.CodPropriedade = propriedade.RowId;

                        var raca = await _racaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodRaca == entity.CodRacaInt);
                        if (raca != null)
                            entity.CodRaca = raca.RowId;

                        // An existing row keeps its own instance and receives the incoming values
                        // field by field, including the foreign keys resolved above.
                        if (_entity != null)
                        {
                            _entity.FlgAnimalAbate = entity.FlgAnimalAbate;
                            _entity.FlgAnimalMorto = entity.FlgAnimalMorto;
                            _entity.FlgAnimalValorGenetico = entity.FlgAnimalValorGenetico;
                            _entity.FlgAnimalVendido = entity.FlgAnimalVendido;
                            _entity.FlgNatimorto = entity.FlgNatimorto;
                            _entity.DatAquisicao = entity.DatAquisicao;
                            _entity.DatMorte = entity.DatMorte;
                            _entity.DatNascimento = entity.DatNascimento;
                            _entity.DatUltimoParto = entity.DatUltimoParto;
                            _entity.DatVenda = entity.DatVenda;
                            _entity.VlrAnimal = entity.VlrAnimal;
                            _entity.VlrPesoNascimento = entity.VlrPesoNascimento; 
                            _entity.CodEspecie = entity.CodEspecie;
                            _entity.CodTipoUso = entity.CodTipoUso;
                            _entity.CodCategoriaAnimal = entity.CodCategoriaAnimal;
                            _entity.CodLoteProducao = entity.CodLoteProducao;
                            _entity.CodParto = entity.CodParto;
                            _entity.CodPropriedade = entity.CodPropriedade;
                            _entity.CodRaca = entity.CodRaca;
                            _entity.CodSituacaoCobertura = entity.CodSituacaoCobertura;
                            _entity.NuVidaUtil = entity.NuVidaUtil;
                            _entity.DscIdentificacao = entity.DscIdentificacao;
                            _entity.FlgSexo = entity.FlgSexo;
                            _entity.NmAnimal = entity.NmAnimal;
                            _entity.CodAnimal = entity.CodAnimal;
                            // The service's timestamp is used rather than the incoming value, so
                            // updated and added rows end up with the same DatSincronizacao.
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            // Update on a detached instance attaches it and marks all of its
                            // properties as modified, so every column is written.
                            _animalRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // A new row keeps the RowId that came from the source, which lets
                            // later synchronizations find it again by RowId.
                            await _animalRepository.Context.AddAsync(entity);
                        }
                    }
                    // A single save commits the whole batch; EF Core wraps it in a transaction by
                    // default, so a failure leaves none of this batch stored.
                    await _animalRepository.Context.SaveChangesAsync();
                }
            }
            // The count is the number of DTOs received, not the number actually written, and it is
            // 0 when the list was null.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            // QtdItensSinc accumulates across steps, giving clients a running total for the whole
            // synchronization.
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            // Both the per-item dictionary and the overall progress are pushed after the counts
            // change.
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Same flow as Animal for CATEGORIA_ANIMAL, but the entity has no foreign keys to resolve.
        /// Animal looks categories up by CodCategoriaAnimal, so categories saved here are found
        /// there only if this step runs first.
        /// </summary>
        private async Task CategoriaAnimal(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // A null DTO or list gives a null count, which skips the import and adds 0 to the
            // counters.
            int? qtd = resultSynchronization?.CATEGORIA_ANIMAL?.Count;
            infoProgressSync.ItemSinc = nameof(resultSynchronization.CATEGORIA_ANIMAL).ToUpper();
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                var entityList = resultSynchronization.CATEGORIA_ANIMAL.Adapt<ICollection<CategoriaAnimal>>();
                if (entityList != null)
                {
                    foreach (var entity in entityList)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Matching is by RowId, so the same category received twice before a save
                        // is added twice.
                        CategoriaAnimal _entity = await _categoriaAnimalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        if (_entity != null)
                        {
                            // The category code is overwritten too, which changes the code that
                            // Animal resolves against.
                            _entity.DscNome = entity.DscNome;
                            _entity.FlgSexo = entity.FlgSexo;
                            _entity.CodCategoriaAnimal = entity.CodCategoriaAnimal;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            // The detached row is attached with all of its columns marked
                            // modified.
                            _categoriaAnimalRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _categoriaAnimalRepository.Context.AddAsync(entity);
                        }
                    }
                    // One save per step; the category rows become visible to later lookups only
                    // after this call.
                    await _categoriaAnimalRepository.Context.SaveChangesAsync();
                }
            }
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Same flow for CMT records, each resolving an animal and a milk analysis from integer
        /// codes. Animals saved by the Animal step are found here only if that step ran first.
        /// </summary>
        private async Task Cmt(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // Missing DTO or list gives a null count, so no import happens and 0 is added.
            int? qtd = resultSynchronization?.CMT?.Count;
            infoProgressSync.ItemSinc = nameof(resultSynchronization.CMT).ToUpper();
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                var entityList = resultSynchronization.CMT.Adapt<ICollection<Cmt>>();
                if (entityList != null)
                {
                    foreach (var entity in entityList)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Found by RowId in the database and returned detached, ready for Update.
                        Cmt _entity = await _cmtRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // CodAnimalInt is compared with Animal.CodAnimal, and the matching
                        // animal's RowId replaces CodAnimal; with no match, the mapped value
                        // stays.
                        var animal = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAnimal == entity.CodAnimalInt);
                        if (animal != null)
                            entity.CodAnimal = animal.RowId;

                        // The analysis is matched on CodAnaliseLeite, and its RowId is stored in
                        // CodAnaliseLeite.
                        var ordenha = await _analiseLeiteRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAnaliseLeite == entity.CodAnaliseLeiteInt);
                        if (ordenha != null)
                            entity.CodAnaliseLeite = ordenha.RowId;

                        // The four fields Ae, Ad, Pe and Pd are copied as they arrive, together
                        // with the resolved keys and the dates.
                        if (_entity != null)
                        {
                            _entity.DscNome = entity.DscNome;
                            _entity.CodAnimal = entity.CodAnimal;
                            _entity.CodAnaliseLeite = entity.CodAnaliseLeite;
                            _entity.DatAnalise = entity.DatAnalise;
                            _entity.Ae = entity.Ae;
                            _entity.Ad = entity.Ad;
                            _entity.Pe = entity.Pe;
                            _entity.Pd = entity.Pd;
                            _entity.CodCmt = entity.CodCmt;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            // The whole row is marked modified once it is attached.
                            _cmtRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _cmtRepository.Context.AddAsync(entity);
                        }
                    }
                    // The batch of CMT rows is committed in one call, after all the lookups.
                    await _cmtRepository.Context.SaveChangesAsync();
                }
            }
            // The CMT entry is credited with every DTO received, whether it was updated or added.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            // Final push of the per-item counts, so clients see CMT as processed.
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        #endregion
    }
}
