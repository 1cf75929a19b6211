/*
 * Imports the OV_CORTE_DESMAME, OV_CORTE_ESTACAO_MONTA, OV_CORTE_FASE and
 * OV_CORTE_HIS_VALORES_ANIMAIS lists from a synchronization result into the local database as
 * upserts keyed by RowId. Each method maps its incoming list to entities with Mapster and stamps
 * every record with the shared _dataSyncronization value. It then looks up any existing row by
 * RowId, swaps integer reference codes for the referenced rows' RowId, and either adds the record
 * or copies its fields onto the existing row. Each method saves once per table and pushes progress
 * to all SignalR clients before and after the import.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Upserts the OV_CORTE_DESMAME records and links each one to its CorteLote through
    /// CodCorteLoteInt.
    /// </summary>
    private async Task OvCorteDesmame(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // qtd is null when the result or its list is null. A lifted comparison null > 0 is false,
        // so the import is skipped, and qtd ?? 0 adds nothing to the counters.
        int? qtd = resultSynchronization?.OV_CORTE_DESMAME?.Count;

        // ItemSinc is announced before the work starts and is also used later as the key into
        // infoSynchronizationDictionary, so it must match that dictionary's entry for this table.
        infoProgressSync.ItemSinc = "OV_CORTE_DESMAME";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Adapt builds new entity instances from the DTOs. Fields the entity has but the DTO
            // lacks keep their defaults until they are set below.
            ICollection<OvCorteDesmame>? OV_CORTE_DESMAME = resultSynchronization?.OV_CORTE_DESMAME.Adapt<ICollection<OvCorteDesmame>>();
            if (OV_CORTE_DESMAME is not null)
            {
                foreach (var entity in OV_CORTE_DESMAME)
                {
                    // Every record in this run gets the same sync timestamp, shared by all the
                    // methods in the class.
                    entity.DatSincronizacao = _dataSyncronization;

                    //Busco o OvCorteDesmame que ja existe pelo RowId:
                    OvCorteDesmame? _entity = await _ovCorteDesmameRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    //Busco o corte do lote que corresponde
                    CorteLote? corteLote = await _corteLoteRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCorteLote == entity.CodCorteLoteInt);
                    // For example, an incoming CodCorteLoteInt of 7 finds the lot whose
                    // CodCorteLote is 7 and takes its RowId. When no lot matches, CodCorteLote
                    // keeps whatever value the mapping produced.
                    if (corteLote is not null)
                    {
                        entity.CodCorteLote = corteLote.RowId;
                    }

                    // The existing row was read with AsNoTracking, so it is detached. Copying the
                    // incoming values onto it keeps the stored key, and Update attaches it. The
                    // lookup queries the database, not pending adds, so a RowId that appears twice
                    // in one batch is not found as existing on its second occurrence.
                    if (_entity is not null)
                    {
                        // This copies the resolved reference, or the mapped value when no lot was
                        // found, so an unmatched lot can overwrite a stored link.
                        _entity.CodCorteLote = entity.CodCorteLote;
                        _entity.DatReferencia = entity.DatReferencia;
                        _entity.NuQtdDesmame = entity.NuQtdDesmame;
                        _entity.NuPesoMedio = entity.NuPesoMedio;
                        _entity.CodOvCorteDesmame = entity.CodOvCorteDesmame;
                        // The stored row gets the current run's timestamp rather than anything
                        // sent by the source.
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Update marks every property of the detached row as modified, so all
                        // columns are written, not only the ones copied above.
                        _ovCorteDesmameRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // New records keep the incoming RowId, so a later sync of the same record
                        // takes the update path.
                        await _ovCorteDesmameRepository.Context.AddAsync(entity);
                    }
                }

                // One save per table sends all adds and updates together. No row is written until
                // this point, so an exception here leaves none of this table's changes persisted.
                await _ovCorteDesmameRepository.Context.SaveChangesAsync();
            }
        }

        // This adds the full incoming count, whether each record was added or updated, and even if
        // the list mapped to null.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        // This sends the overall progress first and then the per-table dictionary, both to every
        // connected client.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);

    }

    /// <summary>
    /// Same upsert flow for OV_CORTE_ESTACAO_MONTA, resolving the Propriedade through
    /// CodPropriedadeInt.
    /// </summary>
    private async Task OvCorteEstacaoMonta(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        int? qtd = resultSynchronization?.OV_CORTE_ESTACAO_MONTA?.Count;

        infoProgressSync.ItemSinc = "OV_CORTE_ESTACAO_MONTA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<OvCorteEstacaoMonta>? OV_CORTE_ESTACAO_MONTA = resultSynchronization?.OV_CORTE_ESTACAO_MONTA.Adapt<ICollection<OvCorteEstacaoMonta>>();
            if (OV_CORTE_ESTACAO_MONTA is not null)
            {
                foreach (OvCorteEstacaoMonta entity in OV_CORTE_ESTACAO_MONTA)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    //Busco o OvCorteEstacaoMonta que ja existe pelo RowId:
                    OvCorteEstacaoMonta? _entity = await _ovCorteEstacaoMontaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    //Busco a propriedade que corresponde
                    Propriedade? propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    // When no property matches CodPropriedadeInt, CodPropriedade keeps its mapped
                    // value and that value is still copied onto an existing row.
                    if (propriedade is not null)
                    {
                        entity.CodPropriedade = propriedade.RowId;
                    }

                    if (_entity is not null)
                    {
                        // Only these fields are refreshed on an existing row. Any other column
                        // keeps its stored value in memory, but Update still rewrites it with that
                        // same value.
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.DatInicio = entity.DatInicio;
                        _entity.DatTermino = entity.DatTermino;
                        _entity.NmEstacaoMonta = entity.NmEstacaoMonta;
                        _entity.CodOvCorteEstacaoMonta = entity.CodOvCorteEstacaoMonta;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _ovCorteEstacaoMontaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // The record is inserted with its mapped fields and the property RowId
                        // resolved above.
                        await _ovCorteEstacaoMontaRepository.Context.AddAsync(entity);
                    }
                }

                // As with the other tables, nothing is persisted for OV_CORTE_ESTACAO_MONTA until
                // this single save.
                await _ovCorteEstacaoMontaRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Same upsert flow for OV_CORTE_FASE. This table has no reference codes to resolve, so only
    /// RowId is looked up.
    /// </summary>
    private async Task OvCorteFase(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        int? qtd = resultSynchronization?.OV_CORTE_FASE?.Count;

        infoProgressSync.ItemSinc = "OV_CORTE_FASE";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<OvCorteFase>? OV_CORTE_FASE = resultSynchronization?.OV_CORTE_FASE.Adapt<ICollection<OvCorteFase>>();
            if (OV_CORTE_FASE is not null)
            {
                foreach (OvCorteFase entity in OV_CORTE_FASE)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    //Busco o OvCorteFase que ja existe pelo RowId:
                    OvCorteFase? _entity = await _ovCorteFaseRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // An existing row has just its name, code, timestamps and exclusion date
                    // refreshed.
                    if (_entity is not null)
                    {
                        _entity.NmFase = entity.NmFase;
                        _entity.CodOvCorteFase = entity.CodOvCorteFase;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _ovCorteFaseRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _ovCorteFaseRepository.Context.AddAsync(entity);
                    }
                }

                // The one save commits every add and update for this table.
                await _ovCorteFaseRepository.Context.SaveChangesAsync();
            }
        }

        // The counters advance by the incoming count whether or not any row changed.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Same upsert flow for OV_CORTE_HIS_VALORES_ANIMAIS, which resolves three references:
    /// property, animal category and values record.
    /// </summary>
    private async Task OvCorteHisValoresAnimais(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        int? qtd = resultSynchronization?.OV_CORTE_HIS_VALORES_ANIMAIS?.Count;

        infoProgressSync.ItemSinc = "OV_CORTE_HIS_VALORES_ANIMAIS";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<OvCorteHisValoresAnimais>? OV_CORTE_HIS_VALORES_ANIMAIS = resultSynchronization?.OV_CORTE_HIS_VALORES_ANIMAIS.Adapt<ICollection<OvCorteHisValoresAnimais>>();
            if (OV_CORTE_HIS_VALORES_ANIMAIS is not null)
            {
                foreach (OvCorteHisValoresAnimais entity in OV_CORTE_HIS_VALORES_ANIMAIS)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    //Busco o OvCorteHisValoresAnimais que ja existe pelo RowId:
                    OvCorteHisValoresAnimais? _entity = await _ovCorteHisValoresAnimaisRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    //Busco a propriedade que corresponde
                    Propriedade? propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    // Each of the three lookups runs one query per record, so a batch of n records
                    // costs up to 4n queries, counting the RowId lookup.
                    if (propriedade is not null)
                    {
                        entity.CodPropriedade = propriedade.RowId;
                    }

                    //Busco o ov corte animal categoria que corresponde
                    OvCorteAnimalCategoria? ovCorteAnimalCategoria = await _ovCorteAnimalCategoriaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodOvCorteAnimalCategoria == entity.CodOvCorteAnimalCategoriaInt);
                    // An unmatched category code leaves CodOvCorteAnimalCategoria as mapped.
                    if (ovCorteAnimalCategoria is not null)
                    {
                        entity.CodOvCorteAnimalCategoria = ovCorteAnimalCategoria.RowId;
                    }

                    //Busco o ov corte valores animais que corresponde
                    OvCorteValoresAnimais? ovCorteValoresAnimais = await _ovCorteValoresAnimaisRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodOvCorteValoresAnimais == entity.CodOvCorteValoresAnimaisInt);
                    // An unmatched values code leaves CodOvCorteValoresAnimais as mapped.
                    if (ovCorteValoresAnimais is not null)
                    {
                        entity.CodOvCorteValoresAnimais = ovCorteValoresAnimais.RowId;
                    }

                    // The branches are written in the opposite order from the other methods, but
                    // the outcome is the same: insert when RowId is absent, otherwise overwrite
                    // the stored row.
                    if (_entity is null)
                    {
                        // Não tem no destino, criado
                        await _ovCorteHisValoresAnimaisRepository.Context.AddAsync(entity);
                    }
                    else
                    {
                        // Já tem no destino, atualiza
                        _entity.CodPropriedade = entity.CodPropriedade;
                        // The resolved category and values references replace the stored ones,
                        // together with the unit value and useful life.
                        _entity.CodOvCorteAnimalCategoria = entity.CodOvCorteAnimalCategoria;
                        _entity.CodOvCorteValoresAnimais = entity.CodOvCorteValoresAnimais;
                        _entity.VlrUnitario = entity.VlrUnitario;
                        _entity.NuVidaUtil = entity.NuVidaUtil;
                        _entity.CodOvCorteHisValoresAnimais = entity.CodOvCorteHisValoresAnimais;
                        // The stored row takes the current run's timestamp rather than one sent by
                        // the source.
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Update on the detached row marks every column for writing.
                        _ovCorteHisValoresAnimaisRepository.Context.Update(_entity);
                    }
                }

                // All adds and updates for this table are sent together in this save.
                await _ovCorteHisValoresAnimaisRepository.Context.SaveChangesAsync();
            }
        }

        // The counters and progress messages follow the same pattern as the other three methods.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
