/*
 * Imports three dairy sheep and goat tables (animals, animal categories and CMT records) from a
 * synchronization result into the local database, and reports progress over SignalR. Each method
 * names its table in the shared progress object and broadcasts it, then maps the DTO list to
 * entities with Mapster. For each item it looks up an existing row by RowId, swaps integer codes
 * for the RowIds of referenced rows, and then updates or adds the item, saving once per table. It
 * finally adds the received count to the per-table and overall counters and broadcasts both again.
 * The foreign-key lookups query saved rows, so a referenced table only resolves here once its own
 * import has been saved.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Hubs;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Imports animal rows, resolving six references (property, category, species, production lot,
    /// breed and use type) from integer codes to RowIds, so each item costs up to seven queries.
    /// </summary>
    private async Task OvLeiteAnimal(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter? twLog)
    {
        // Is null when the result or its list is null and 0 when the list is empty; in both cases
        // the comparison below is false, and the counters later add `qtd ?? 0`, which is zero.
        var qtd = resultSynchronization?.OV_LEITE_ANIMAL?.Count ?? null;
        
        // Sets the table name first, because the dictionary entry updated at the end is looked up
        // by this same ItemSinc value.
        infoProgressSync.ItemSinc = "OV_LEITE_ANIMAL";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        
        if (qtd > 0)
        {
            // Mapster copies the DTO list into new entity instances, which are not tracked until
            // they are added or the matching stored row is updated.
            var items = resultSynchronization?.OV_LEITE_ANIMAL.Adapt<ICollection<OvLeiteAnimal>>();
            if (items != null)
            {
                foreach (var entity in items)
                {
                    // Every item in one run gets the same `_dataSyncronization` stamp, shared by
                    // all the table imports of this service.
                    entity.DatSincronizacao = _dataSyncronization;

                    // The lookup reads only saved rows, so a RowId repeated within one batch is
                    // not found on its second pass and takes the add path twice.
                    var _entity = await _ovLeiteAnimalRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x =>
                            x.RowId == entity.RowId);

                    // When no property matches CodPropriedadeInt, CodPropriedade keeps whatever
                    // Mapster set; the same holds for each lookup below.
                    var propriedade = await _propriedadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (propriedade != null)
                        entity.CodPropriedade = propriedade.RowId;

                    var ovLeiteCategoriaAnimal = await _ovLeiteCategoriaAnimalRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteCategoriaAnimal == entity.CodOvLeiteCategoriaAnimalInt);
                    if (ovLeiteCategoriaAnimal != null)
                        entity.CodOvLeiteCategoriaAnimal = ovLeiteCategoriaAnimal.RowId;

                    var ovLeiteEspecie = await _ovLeiteEspecieRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteEspecie == entity.CodOvLeiteEspecieInt);
                    if (ovLeiteEspecie != null)
                        entity.CodOvLeiteEspecie = ovLeiteEspecie.RowId;

                    var ovLeiteLoteProducao = await _ovLeiteLoteProducaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteLoteProducao == entity.CodOvLeiteLoteProducaoInt);
                    if (ovLeiteLoteProducao != null)
                        entity.CodOvLeiteLoteProducao = ovLeiteLoteProducao.RowId;

                    var ovLeiteRaca = await _ovLeiteRacaRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteRaca == entity.CodOvLeiteRacaInt);
                    if (ovLeiteRaca != null)
                        entity.CodOvLeiteRaca = ovLeiteRaca.RowId;

                    var ovLeiteTipoUso = await _ovLeiteTipoUsoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteTipoUso == entity.CodOvLeiteTipoUsoInt);
                    if (ovLeiteTipoUso != null)
                        entity.CodOvLeiteTipoUso = ovLeiteTipoUso.RowId;

                    // Copies the incoming values onto the stored row, so columns not listed here
                    // keep their stored values.
                    if (_entity != null)
                    {
                        _entity.CodOvLeiteAnimal = entity.CodOvLeiteAnimal;
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodOvLeiteCategoriaAnimal = entity.CodOvLeiteCategoriaAnimal;
                        _entity.CodOvLeiteEspecie = entity.CodOvLeiteEspecie;
                        _entity.CodOvLeiteLoteProducao = entity.CodOvLeiteLoteProducao;
                        _entity.CodOvLeiteRaca = entity.CodOvLeiteRaca;
                        _entity.CodOvLeiteTipoUso = entity.CodOvLeiteTipoUso;
                        _entity.NmAnimal = entity.NmAnimal;
                        _entity.DscIdentificacao = entity.DscIdentificacao;
                        _entity.DatNascimento = entity.DatNascimento;
                        _entity.DatAquisicao = entity.DatAquisicao;
                        _entity.FlgSexo = entity.FlgSexo;
                        _entity.FlgAnimalMorto = entity.FlgAnimalMorto;
                        _entity.DatMorte = entity.DatMorte;
                        _entity.FlgAnimalVendido = entity.FlgAnimalVendido;
                        _entity.DatVenda = entity.DatVenda;
                        _entity.FlgAnimalValorGenetico = entity.FlgAnimalValorGenetico;
                        _entity.VlrAnimal = entity.VlrAnimal;
                        _entity.FlgAnimalAbate = entity.FlgAnimalAbate;
                        _entity.VlrPesoNascimento = entity.VlrPesoNascimento;
                        _entity.FlgNatimorto = entity.FlgNatimorto;
                        _entity.NuVidaUtil = entity.NuVidaUtil;
                        _entity.DatUltimoParto = entity.DatUltimoParto;
                        _entity.CodOvLeiteAnimal = entity.CodOvLeiteAnimal;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // The row was read with AsNoTracking, so Update attaches it and marks its
                        // properties as modified, and the save writes the whole row.
                        _ovLeiteAnimalRepository.Context.Update(_entity);
                    }
                    else
                        await _ovLeiteAnimalRepository.Context.AddAsync(entity);
                }

                // A single save writes every add and update of this batch; nothing is written
                // before it.
                await _ovLeiteAnimalRepository.Context.SaveChangesAsync();
            }
        }

        // Adds the number of items received, not the number changed, so with three items both
        // counters grow by 3.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Imports animal categories, which have no references to resolve, so each item costs one
    /// lookup.
    /// </summary>
    private async Task OvLeiteCategoriaAnimal(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter? twLog)
    {
        var qtd = resultSynchronization?.OV_LEITE_CATEGORIA_ANIMAL?.Count ?? null;

        infoProgressSync.ItemSinc = "OV_LEITE_CATEGORIA_ANIMAL";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        
        if (qtd > 0)
        {
            var items = resultSynchronization?.OV_LEITE_CATEGORIA_ANIMAL.Adapt<ICollection<OvLeiteCategoriaAnimal>>();
            if (items != null)
            {
                foreach (var entity in items)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // Looks up the stored category by RowId; for example, a RowId not yet in the
                    // table sends the item to AddAsync below.
                    var _entity = await _ovLeiteCategoriaAnimalRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x =>
                            x.RowId == entity.RowId);

                    // Only the name, sex flag, code and dates are copied; other stored columns
                    // stay unchanged.
                    if (_entity != null)
                    {
                        _entity.DscNome = entity.DscNome;
                        _entity.FlgSexo = entity.FlgSexo;
                        _entity.CodOvLeiteCategoriaAnimal = entity.CodOvLeiteCategoriaAnimal;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _ovLeiteCategoriaAnimalRepository.Context.Update(_entity);
                    }
                    else
                        await _ovLeiteCategoriaAnimalRepository.Context.AddAsync(entity);
                }

                await _ovLeiteCategoriaAnimalRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Imports CMT records, which point to an animal and a milk analysis resolved from integer
    /// codes to RowIds.
    /// </summary>
    private async Task OvLeiteCmt(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter? twLog)
    {
        var qtd = resultSynchronization?.OV_LEITE_CMT?.Count ?? null;
        
        infoProgressSync.ItemSinc = "OV_LEITE_CMT";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        
        if (qtd > 0)
        {
            var items = resultSynchronization?.OV_LEITE_CMT.Adapt<ICollection<OvLeiteCmt>>();
            if (items != null)
            {
                foreach (var entity in items)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _ovLeiteCmtRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x =>
                            x.RowId == entity.RowId);

                    // Finds the animal by its integer code among saved rows, so animals added in
                    // the same run resolve here only after the animal import has saved.
                    var ovLeiteAnimal = await _ovLeiteAnimalRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteAnimal == entity.CodOvLeiteAnimalInt);
                    if (ovLeiteAnimal != null)
                    {
                        entity.CodOvLeiteAnimal = ovLeiteAnimal.RowId;
                    }

                    // When no analysis matches, CodOvLeiteAnaliseLeite keeps the value Mapster
                    // set.
                    var ovLeiteAnaliseLeite = await _ovLeiteAnaliseLeiteRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteAnaliseLeite == entity.CodOvLeiteAnaliseLeiteInt);
                    if (ovLeiteAnaliseLeite != null)
                        entity.CodOvLeiteAnaliseLeite = ovLeiteAnaliseLeite.RowId;

                    // The four quarter fields Ae, Ad, Pe and Pd are copied along with the resolved
                    // references and dates.
                    if (_entity != null)
                    {
                        _entity.CodOvLeiteAnimal = entity.CodOvLeiteAnimal;
                        _entity.CodOvLeiteAnaliseLeite = entity.CodOvLeiteAnaliseLeite;
                        _entity.DscNome = entity.DscNome;
                        _entity.DatAnalise = entity.DatAnalise;
                        _entity.Ae = entity.Ae;
                        _entity.Ad = entity.Ad;
                        _entity.Pe = entity.Pe;
                        _entity.Pd = entity.Pd;
                        _entity.CodOvLeiteCmt = entity.CodOvLeiteCmt;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _ovLeiteCmtRepository.Context.Update(_entity);
                    }
                    else
                        await _ovLeiteCmtRepository.Context.AddAsync(entity);
                }

                // One save per table, so records handled in this loop become visible to later
                // lookups only after this call.
                await _ovLeiteCmtRepository.Context.SaveChangesAsync();
            }
        }

        // These updates run even when nothing was imported, so clients still get a progress
        // message for this table.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
