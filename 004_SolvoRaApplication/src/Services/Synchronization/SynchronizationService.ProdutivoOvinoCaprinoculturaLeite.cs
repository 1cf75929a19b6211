/*
 * Imports four kinds of synchronized sheep and goat dairy records into the local database, one
 * method per kind, all following the same pattern. Each method tells every hub client which item
 * is in progress, maps the incoming DTO list into domain entities with Mapster, and looks each
 * entity up by RowId. It turns integer reference codes into local RowIds, then either copies
 * fields onto the stored row or adds the new entity, and saves once per kind. Finally it adds the
 * incoming count to that item's dictionary entry and to the running total and broadcasts both. All
 * methods share _dataSyncronization as the sync stamp.
 */
using SolvoRa.Application.Dtos.Synchronization;
using Mapster;
using Microsoft.EntityFrameworkCore;
namespace SolvoRa.Application.Services.Synchronization;
internal partial class SynchronizationService
{
    /// <summary>
    /// Upserts OV_LEITE_COBERTURA records, resolving the status and the three animal references
    /// (female, male, donor female) before saving.
    /// </summary>
    private async Task OvLeiteCobertura(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Null when either the result or its list is null; every later use treats that as zero.
        var qtd = resultSynchronization?.OV_LEITE_COBERTURA?.Count;
        infoProgressSync.ItemSinc = "OV_LEITE_COBERTURA";
        // Pushed before any database work so clients show the current item even when its list is
        // empty.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        // An empty or missing list skips mapping and saving, but the counters below still run and
        // add zero.
        if ((qtd ?? 0) > 0)
        {
            var entities = resultSynchronization?.OV_LEITE_COBERTURA.Adapt<ICollection<SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite.OvLeiteCobertura>>();
            if (entities is not null)
            {
                foreach (var entity in entities)
                {
                    // Stamped here so newly added rows also carry the sync time, not only updated
                    // ones.
                    entity.DatSincronizacao = _dataSyncronization;
                    // A no-tracking lookup by RowId decides between update and insert. It only
                    // sees rows already saved, not entities added earlier in this same loop,
                    // because saving happens once after the loop.
                    var _entity = await _ovLeiteCoberturaRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // Maps the source's integer code to the local RowId. If no row matches,
                    // CodOvLeiteSituacaoCobertura keeps whatever value the mapping produced.
                    var OvLeiteSituacaoCobertura = await _ovLeiteSituacaoCoberturaRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteSituacaoCobertura == entity.CodOvLeiteSituacaoCoberturaInt);
                    if (OvLeiteSituacaoCobertura is not null)
                    {
                        entity.CodOvLeiteSituacaoCobertura = OvLeiteSituacaoCobertura.RowId;
                    }
                    // The animal table is queried three times per record, once each for the
                    // female, male and donor codes; a missing match leaves that field as mapped.
                    var CodFemeaOvLeiteAnimal = await _ovLeiteAnimalRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteAnimal == entity.CodFemeaInt);
                    if (CodFemeaOvLeiteAnimal is not null)
                    {
                        entity.CodFemea = CodFemeaOvLeiteAnimal.RowId;
                    }
                    var CodMachoOvLeiteAnimal = await _ovLeiteAnimalRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteAnimal == entity.CodMachoInt);
                    if (CodMachoOvLeiteAnimal is not null)
                    {
                        entity.CodMacho = CodMachoOvLeiteAnimal.RowId;
                    }
                    var CodFemeaDoadoraOvLeiteAnimal = await _ovLeiteAnimalRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteAnimal == entity.CodFemeaDoadoraInt);
                    if (CodFemeaDoadoraOvLeiteAnimal is not null)
                    {
                        entity.CodFemeaDoadora = CodFemeaDoadoraOvLeiteAnimal.RowId;
                    }
                    // Copies every synced field onto the stored row, leaving its RowId and any
                    // field not listed here as they were in the database.
                    if (_entity is not null)
                    {
                        _entity.CodOvLeiteSituacaoCobertura = entity.CodOvLeiteSituacaoCobertura;
                        _entity.CodFemea = entity.CodFemea;
                        _entity.CodMacho = entity.CodMacho;
                        _entity.CodFemeaDoadora = entity.CodFemeaDoadora;
                        _entity.DatCobertura = entity.DatCobertura;
                        _entity.FlgInseminacaoArtificial = entity.FlgInseminacaoArtificial;
                        _entity.DatDiagnosticoCobertura = entity.DatDiagnosticoCobertura;
                        _entity.CodOvLeiteCobertura = entity.CodOvLeiteCobertura;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        // The row came from a no-tracking query, so Update attaches it and marks
                        // all its columns modified.
                        _ovLeiteCoberturaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // Added only to the context; nothing reaches the database until the save
                        // after the loop.
                        await _ovLeiteCoberturaRepository.Context.AddAsync(entity);
                    }
                }
                // One save per item for the whole batch; if it throws, the counters and broadcasts
                // below are skipped.
                await _ovLeiteCoberturaRepository.Context.SaveChangesAsync();
            }
        }
        // The dictionary must already hold an entry for this item name. The count comes from the
        // input list, so inserts and updates are counted alike; for example, 5 incoming records
        // add 5.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        // Sends the whole per-item dictionary after the total so clients can refresh both views.
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
    /// <summary>
    /// Upserts OV_LEITE_CONTROLE_LEITEIRO milk records, resolving the animal and CMT references by
    /// their integer codes.
    /// </summary>
    private async Task OvLeiteControleLeiteiro(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.OV_LEITE_CONTROLE_LEITEIRO?.Count;
        infoProgressSync.ItemSinc = "OV_LEITE_CONTROLE_LEITEIRO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if ((qtd ?? 0) > 0)
        {
            var entities = resultSynchronization?.OV_LEITE_CONTROLE_LEITEIRO.Adapt<ICollection<SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite.OvLeiteControleLeiteiro>>();
            if (entities is not null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _ovLeiteControleLeiteiroRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // Looks the animal up by its source code and keeps the local RowId; with no
                    // match, CodOvLeiteAnimal stays as mapped.
                    var OvLeiteAnimal = await _ovLeiteAnimalRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteAnimal == entity.CodOvLeiteAnimalInt);
                    if (OvLeiteAnimal is not null)
                    {
                        entity.CodOvLeiteAnimal = OvLeiteAnimal.RowId;
                    }
                    // Same resolution for the CMT reference through its own repository.
                    var Cmt = await _cmtRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodCmt == entity.CodCmtInt);
                    if (Cmt is not null)
                    {
                        entity.CodCmt = Cmt.RowId;
                    }
                    // The three milking values and the milking date are overwritten on the stored
                    // row along with the references.
                    if (_entity is not null)
                    {
                        _entity.CodOvLeiteAnimal = entity.CodOvLeiteAnimal;
                        _entity.CodCmt = entity.CodCmt;
                        _entity.DatOrdenha = entity.DatOrdenha;
                        _entity.Ordenha1 = entity.Ordenha1;
                        _entity.Ordenha2 = entity.Ordenha2;
                        _entity.Ordenha3 = entity.Ordenha3;
                        _entity.CodOvLeiteControleLeiteiro = entity.CodOvLeiteControleLeiteiro;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _ovLeiteControleLeiteiroRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _ovLeiteControleLeiteiroRepository.Context.AddAsync(entity);
                    }
                }
                // Saves all inserts and updates for this item at once.
                await _ovLeiteControleLeiteiroRepository.Context.SaveChangesAsync();
            }
        }
        // Counts incoming records, not rows actually changed.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
    /// <summary>
    /// Upserts OV_LEITE_ESPECIE records. They have no references to resolve, so each entity goes
    /// straight to the RowId lookup.
    /// </summary>
    private async Task OvLeiteEspecie(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.OV_LEITE_ESPECIE?.Count;
        infoProgressSync.ItemSinc = "OV_LEITE_ESPECIE";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if ((qtd ?? 0) > 0)
        {
            var entities = resultSynchronization?.OV_LEITE_ESPECIE.Adapt<ICollection<SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite.OvLeiteEspecie>>();
            if (entities is not null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // Same update-or-insert decision by RowId as in the other methods.
                    var _entity = await _ovLeiteEspecieRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity is not null)
                    {
                        // Only the description, code and date fields are copied onto an existing
                        // row.
                        _entity.DscEspecie = entity.DscEspecie;
                        _entity.CodOvLeiteEspecie = entity.CodOvLeiteEspecie;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _ovLeiteEspecieRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _ovLeiteEspecieRepository.Context.AddAsync(entity);
                    }
                }
                // One save covers every species record in the batch.
                await _ovLeiteEspecieRepository.Context.SaveChangesAsync();
            }
        }
        // Adds the incoming count even though the save above could have left some rows unchanged
        // in value.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
    /// <summary>
    /// Upserts OV_LEITE_EVENTO_SANITARIO records, resolving the animal and the sanitary event type
    /// before saving.
    /// </summary>
    private async Task OvLeiteEventoSanitario(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.OV_LEITE_EVENTO_SANITARIO?.Count;
        infoProgressSync.ItemSinc = "OV_LEITE_EVENTO_SANITARIO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if ((qtd ?? 0) > 0)
        {
            var entities = resultSynchronization?.OV_LEITE_EVENTO_SANITARIO.Adapt<ICollection<SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite.OvLeiteEventoSanitario>>();
            if (entities is not null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _ovLeiteEventoSanitarioRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // Resolves the animal code to its local RowId; no match keeps the mapped
                    // value.
                    var OvLeiteAnimal = await _ovLeiteAnimalRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteAnimal == entity.CodOvLeiteAnimalInt);
                    if (OvLeiteAnimal is not null)
                    {
                        entity.CodOvLeiteAnimal = OvLeiteAnimal.RowId;
                    }
                    // Resolves the event type code the same way through the event type repository.
                    var OvLeiteTipoEventoSanitario = await _ovLeiteTipoEventoSanitarioRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodOvLeiteTipoEventoSanitario == entity.CodOvLeiteTipoEventoSanitarioInt);
                    if (OvLeiteTipoEventoSanitario is not null)
                    {
                        entity.CodOvLeiteTipoEventoSanitario = OvLeiteTipoEventoSanitario.RowId;
                    }
                    // Overwrites the references, event date and observation text on the stored
                    // row.
                    if (_entity is not null)
                    {
                        _entity.CodOvLeiteAnimal = entity.CodOvLeiteAnimal;
                        _entity.CodOvLeiteTipoEventoSanitario = entity.CodOvLeiteTipoEventoSanitario;
                        _entity.DatEvento = entity.DatEvento;
                        _entity.DscObservacao = entity.DscObservacao;
                        _entity.CodOvLeiteEventoSanitario = entity.CodOvLeiteEventoSanitario;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _ovLeiteEventoSanitarioRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _ovLeiteEventoSanitarioRepository.Context.AddAsync(entity);
                    }
                }
                // Saves the whole batch for this item; an exception here stops the progress
                // updates that follow.
                await _ovLeiteEventoSanitarioRepository.Context.SaveChangesAsync();
            }
        }
        // Adds the number of incoming records to this item's processed count.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        // Final broadcast of the per-item counts for this item.
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
