/*
 * Imports three related tables from a synchronization result (PROPRIEDADE_AREA,
 * PROPRIEDADE_ATIVIDADE and PROPRIEDADE_CULTURA_SECUNDARIA), with one method per table and all
 * three following the same pattern. Each method maps the incoming list to entities with Mapster
 * and looks up the stored row with the same RowId. It then replaces integer parent codes with the
 * parent rows' RowId values. Finally it either copies fields onto the stored row and marks it for
 * update, or adds the new entity, and saves once per table. Every method stamps rows with the
 * shared _dataSyncronization value and pushes progress to all SignalR clients before and after its
 * work.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    #region BackgroundService
    
    /// <summary>
    /// Upserts property area rows keyed by RowId, resolving the owning propriedade from its integer
    /// code.
    /// </summary>
    private async Task PropriedadeArea(
        ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        // qtd is null when either the result or its list is null; the lifted comparison qtd > 0 is
        // then false, so nothing is imported and the counters below add zero.
        var qtd = resultSynchronization?.PROPRIEDADE_AREA?.Count;
        // The same string is used later to index infoSynchronizationDictionary, so both uses must
        // stay identical.
        infoProgressSync.ItemSinc = "PROPRIEDADE_AREA";
        // Announces which table is starting before any database work.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var entities = resultSynchronization?.PROPRIEDADE_AREA
                .Adapt<ICollection<PropriedadeArea>>();
            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    // New rows are inserted with this run's timestamp; updated rows get it again
                    // in the copy block.
                    entity.DatSincronizacao = _dataSyncronization;

                    // The stored row is read without tracking, so it becomes tracked only when
                    // Update attaches it below.
                    var _entity =
                        await _propriedadeAreaRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Translates the integer code into the parent's RowId. For example,
                    // CodPropriedadeInt 15 matching a propriedade with CodPropriedade 15 sets
                    // CodPropriedade to that row's RowId. With no match, CodPropriedade keeps
                    // whatever the mapping produced.
                    var propriedade = await _propriedadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (propriedade is not null)
                    {
                        entity.CodPropriedade = propriedade.RowId;
                    }

                    // Only the fields listed here are copied onto the stored row; any other column
                    // keeps its stored value.
                    if (_entity is not null)
                    {
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.DatAtivacao = entity.DatAtivacao;
                        _entity.DatInativacao = entity.DatInativacao;
                        _entity.NuAreaTotal = entity.NuAreaTotal;
                        _entity.NuAreaAcudesRepresas = entity.NuAreaAcudesRepresas;
                        _entity.NuAreaBenfeitorias = entity.NuAreaBenfeitorias;
                        _entity.NuAreaEstradas = entity.NuAreaEstradas;
                        _entity.NuAreaApp = entity.NuAreaApp;
                        _entity.NuAreaReservaLegal = entity.NuAreaReservaLegal;
                        _entity.NuAreaAtividadesProdutivas = entity.NuAreaAtividadesProdutivas;
                        _entity.NuAreaOutrasAtividades = entity.NuAreaOutrasAtividades;
                        // A null incoming VlrTerraNua is written as the property type's default
                        // rather than leaving the stored value.
                        _entity.VlrTerraNua = entity.VlrTerraNua ?? default;
                        _entity.NuAreaPecuaria = entity.NuAreaPecuaria;
                        _entity.NuAreaAgricultura = entity.NuAreaAgricultura;
                        _entity.NuAreaVegetacaoNativa = entity.NuAreaVegetacaoNativa;
                        _entity.NuGraosCereais = entity.NuGraosCereais;
                        _entity.NuAreaNaoAgricola = entity.NuAreaNaoAgricola;
                        // Both null and false become false; only an explicit true sets the flag.
                        _entity.FlgArrendada = entity.FlgArrendada == true;
                        _entity.CodPropriedadeArea = entity.CodPropriedadeArea;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        // Attaches the untracked instance in the Modified state, so
                        // SaveChangesAsync writes it as an update.
                        _propriedadeAreaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // Queued for insert; nothing reaches the database until the
                        // SaveChangesAsync below.
                        await _propriedadeAreaRepository.Context.AddAsync(entity);
                    }
                }

                // One save per table writes every queued insert and update together, after the
                // per-row lookups have finished.
                await _propriedadeAreaRepository.Context.SaveChangesAsync();
            }
        }

        // Adds the size of the incoming list, not a count of rows written. A list of 12 adds 12 to
        // both counters, and a missing list adds 0.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        // Final messages send the updated overall progress and then the per-item dictionary.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts property-activity links, resolving two parents (atividade and propriedade) before
    /// deciding between update and insert.
    /// </summary>
    private async Task PropriedadeAtividade(
        ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        var qtd = resultSynchronization?.PROPRIEDADE_ATIVIDADE?.Count;
        infoProgressSync.ItemSinc = "PROPRIEDADE_ATIVIDADE";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var entities = resultSynchronization?.PROPRIEDADE_ATIVIDADE
                .Adapt<ICollection<PropriedadeAtividade>>();
            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity =
                        await _propriedadeAtividadeRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // CodAtividadeInt is matched against CodAtividade and replaced by the
                    // activity's RowId; with no match, CodAtividade stays as mapped.
                    var atividade = await _atividadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                    if (atividade is not null)
                    {
                        entity.CodAtividade = atividade.RowId;
                    }

                    var propriedade = await _propriedadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (propriedade is not null)
                    {
                        entity.CodPropriedade = propriedade.RowId;
                    }

                    // Only the link codes and the dates are copied, since these are the only
                    // fields refreshed on an existing link.
                    if (_entity is not null)
                    {
                        _entity.CodAtividade = entity.CodAtividade;
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodPropriedadeAtividade = entity.CodPropriedadeAtividade;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _propriedadeAtividadeRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _propriedadeAtividadeRepository.Context.AddAsync(entity);
                    }
                }

                // All activity-link inserts and updates are committed in one save.
                await _propriedadeAtividadeRepository.Context.SaveChangesAsync();
            }
        }

        // Counts the incoming list, so the progress total grows by the same amount whether rows
        // were inserted or updated.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts secondary crop rows for a property, resolving both the propriedade and the cultura
    /// codes to RowIds.
    /// </summary>
    private async Task PropriedadeCulturaSecundaria(
        ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        var qtd = resultSynchronization?.PROPRIEDADE_CULTURA_SECUNDARIA?.Count;
        infoProgressSync.ItemSinc = "PROPRIEDADE_CULTURA_SECUNDARIA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var entities = resultSynchronization?.PROPRIEDADE_CULTURA_SECUNDARIA
                .Adapt<ICollection<PropriedadeCulturaSecundaria>>();
            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity =
                        await _propriedadeCulturaSecundariaRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    var propriedade = await _propriedadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (propriedade is not null)
                    {
                        entity.CodPropriedade = propriedade.RowId;
                    }

                    // CodCulturaInt is matched against CodCultura; a matching crop's RowId
                    // replaces CodCultura, otherwise the mapped value is kept.
                    var cultura = await _culturaRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodCultura == entity.CodCulturaInt);
                    if (cultura is not null)
                    {
                        entity.CodCultura = cultura.RowId;
                    }

                    // The existing row receives the resolved codes, its own CodCulturaSecundaria
                    // and the dates; other columns are left untouched.
                    if (_entity is not null)
                    {
                        _entity.CodCultura = entity.CodCultura;
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodCulturaSecundaria = entity.CodCulturaSecundaria;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _propriedadeCulturaSecundariaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _propriedadeCulturaSecundariaRepository.Context.AddAsync(entity);
                    }
                }

                // Writes all queued secondary crop changes in a single save.
                await _propriedadeCulturaSecundariaRepository.Context.SaveChangesAsync();
            }
        }

        // The dictionary entry keyed by PROPRIEDADE_CULTURA_SECUNDARIA and the running total both
        // grow by the incoming count.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    #endregion
}
