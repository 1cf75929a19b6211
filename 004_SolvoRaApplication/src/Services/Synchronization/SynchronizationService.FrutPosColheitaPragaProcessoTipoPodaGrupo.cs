/*
 * Imports one synchronization batch per table (post-harvest records, pests, processes,
 * process/post-harvest links, pruning types and groups) into the database, with one method per
 * table and all methods following the same pattern. Each method publishes the table name over the
 * SignalR hub, maps the payload list to entities with Mapster and stamps each entity with the
 * shared _dataSyncronization value. It then upserts each entity by RowId, saves once, adds the
 * batch size to the per-table and overall counters, and pushes both to every client.
 * FrutPosColheita and FrutProcessoPosColheita also replace integer codes with the RowId of
 * matching rows. Those lookups find only rows already saved, so the referenced tables must be
 * synchronized first for links to resolve in the same run.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : SolvoRa.Application.Interfaces.Services.ISynchronizationService
{
    /// <summary>
    /// Upserts post-harvest records. The integer codes CodTalhaoInt and CodFrutColheitaProducaoInt
    /// are turned into the RowId of the matching plot and harvest-production rows. When no match
    /// exists, CodTalhao and CodFrutColheitaProducao keep whatever value the mapping gave them.
    /// </summary>
    private async Task FrutPosColheita(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // qtd is null when the result or its list is null. Then `qtd > 0` is false and `qtd ?? 0`
        // adds nothing, so the progress messages are still sent for an absent list.
        var qtd = resultSynchronization?.FRUT_POS_COLHEITA?.Count;
        // ItemSinc is also the key used to index infoSynchronizationDictionary at the end of the
        // method, so this name must match one of its keys.
        infoProgressSync.ItemSinc = "FRUT_POS_COLHEITA";
        // Sent before any work so clients show the table being processed while its rows are
        // written.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Mapster creates new entity instances from the DTOs. Their RowId and integer code
            // fields are what the lookups below use.
            var FrutPosColheita = resultSynchronization?.FRUT_POS_COLHEITA?.Adapt<ICollection<FrutPosColheita>>();
            if (FrutPosColheita != null)
            {
                foreach (var entity in FrutPosColheita)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // The database lookup is untracked, so the later Update attaches the loaded
                    // row as modified. Each record costs this query plus the two reference
                    // lookups. Pending additions in this batch are not queried, so a RowId
                    // repeated inside one batch is not found here the second time.
                    var _entity = await _frutPosColheitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // The plot is matched by its integer code. If several rows share that code,
                    // FirstOrDefaultAsync returns whichever one the database yields first.
                    var Talhao = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                    if (Talhao != null)
                        entity.CodTalhao = Talhao.RowId;

                    var FrutColheitaProducao = await _frutColheitaProducaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFrutColheitaProducao == entity.CodFrutColheitaProducaoInt);
                    if (FrutColheitaProducao != null)
                        entity.CodFrutColheitaProducao = FrutColheitaProducao.RowId;
                    // For an existing row, the incoming values are copied onto the loaded row
                    // instead of attaching the mapped entity. Properties not listed here therefore
                    // keep their stored values. For example, a payload row whose RowId is already
                    // stored gets these fields overwritten and DatSincronizacao set to this run's
                    // value.
                    if (_entity != null)
                    {
                        _entity.CodFrutColheitaProducao = entity.CodFrutColheitaProducao;
                        _entity.CodTalhao = entity.CodTalhao;
                        _entity.DatTermino = entity.DatTermino;
                        _entity.DatInicio = entity.DatInicio;
                        _entity.TipoHora = entity.TipoHora;
                        _entity.NuQtdMdoc = entity.NuQtdMdoc;
                        _entity.NuQtdMdof = entity.NuQtdMdof;
                        _entity.DscInsumos = entity.DscInsumos;
                        _entity.DscProcessos = entity.DscProcessos;
                        _entity.NuQtdPosColheita = entity.NuQtdPosColheita;
                        // CodFrutPosColheita is the code FrutProcessoPosColheita later matches
                        // against its CodFrutPosColheitaInt values.
                        _entity.CodFrutPosColheita = entity.CodFrutPosColheita;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _frutPosColheitaRepository.Context.Update(_entity);
                    }
                    else
                        await _frutPosColheitaRepository.Context.AddAsync(entity);
                }

                // One save per table writes every queued insert and update together. If it throws,
                // the counters below are not updated and the exception leaves this method.
                await _frutPosColheitaRepository.Context.SaveChangesAsync();
            }
        }

        // Adds the size of the received list, not the number of rows written. A list of 5 adds 5
        // to both counters.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        // Both the overall progress and the per-table dictionary are pushed after the counters
        // change, so clients see the finished totals.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts pests by RowId, copying only the name, code and the sync, deletion and change dates.
    /// No references are resolved.
    /// </summary>
    private async Task FrutPraga(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.FRUT_PRAGA?.Count;
        infoProgressSync.ItemSinc = "FRUT_PRAGA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var FrutPraga = resultSynchronization?.FRUT_PRAGA?.Adapt<ICollection<FrutPraga>>();
            if (FrutPraga != null)
            {
                foreach (var entity in FrutPraga)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // DatExclusao is copied from the payload as well, so a deletion date set
                    // remotely is stored here rather than the row being removed.
                    var _entity = await _frutPragaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity != null)
                    {
                        _entity.NmPraga = entity.NmPraga;
                        _entity.CodFrutPraga = entity.CodFrutPraga;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _frutPragaRepository.Context.Update(_entity);
                    }

                    else
                        await _frutPragaRepository.Context.AddAsync(entity);
                }

                await _frutPragaRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts processes by RowId with the same steps as the pest table: description, code and the
    /// three dates.
    /// </summary>
    private async Task FrutProcesso(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.FRUT_PROCESSO?.Count;
        infoProgressSync.ItemSinc = "FRUT_PROCESSO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var FrutProcesso = resultSynchronization?.FRUT_PROCESSO?.Adapt<ICollection<FrutProcesso>>();
            if (FrutProcesso != null)
            {
                foreach (var entity in FrutProcesso)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _frutProcessoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity != null)
                    {
                        _entity.DscProcesso = entity.DscProcesso;
                        _entity.CodFrutProcesso = entity.CodFrutProcesso;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _frutProcessoRepository.Context.Update(_entity);
                    }

                    else
                        await _frutProcessoRepository.Context.AddAsync(entity);
                }

                await _frutProcessoRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts the links between post-harvest records and processes. Both integer codes are
    /// resolved to RowIds of rows already saved, which is why the post-harvest and process tables
    /// must be synchronized before this one.
    /// </summary>
    private async Task FrutProcessoPosColheita(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.FRUT_PROCESSO_POS_COLHEITA?.Count;
        infoProgressSync.ItemSinc = "FRUT_PROCESSO_POS_COLHEITA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var FrutProcessoPosColheita = resultSynchronization?.FRUT_PROCESSO_POS_COLHEITA?.Adapt<ICollection<FrutProcessoPosColheita>>();
            if (FrutProcessoPosColheita != null)
            {
                foreach (var entity in FrutProcessoPosColheita)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _frutProcessoPosColheitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Matches on the CodFrutPosColheita stored by FrutPosColheita. If nothing
                    // matches, the link keeps the value from the mapping.
                    var FrutPosColheita = await _frutPosColheitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFrutPosColheita == entity.CodFrutPosColheitaInt);
                    if (FrutPosColheita != null)
                        entity.CodFrutPosColheita = FrutPosColheita.RowId;

                    // Matches on the CodFrutProcesso stored by FrutProcesso, with the same
                    // fallback when no row is found.
                    var FrutProcesso = await _frutProcessoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFrutProcesso == entity.CodFrutProcessoInt);
                    if (FrutProcesso != null)
                        entity.CodFrutProcesso = FrutProcesso.RowId;
                    // Only the two resolved links, the link's own code and the dates are copied
                    // onto the stored row.
                    if (_entity != null)
                    {
                        _entity.CodFrutPosColheita = entity.CodFrutPosColheita;
                        _entity.CodFrutProcesso = entity.CodFrutProcesso;
                        _entity.CodFrutProcessoPosColheita = entity.CodFrutProcessoPosColheita;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _frutProcessoPosColheitaRepository.Context.Update(_entity);
                    }

                    else
                        await _frutProcessoPosColheitaRepository.Context.AddAsync(entity);
                }

                await _frutProcessoPosColheitaRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts pruning types by RowId, copying the name, code and the three dates, with no
    /// reference lookups.
    /// </summary>
    private async Task FrutTipoPoda(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.FRUT_TIPO_PODA?.Count;
        infoProgressSync.ItemSinc = "FRUT_TIPO_PODA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var FrutTipoPoda = resultSynchronization?.FRUT_TIPO_PODA?.Adapt<ICollection<FrutTipoPoda>>();
            if (FrutTipoPoda != null)
            {
                foreach (var entity in FrutTipoPoda)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _frutTipoPodaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity != null)
                    {
                        _entity.NmPoda = entity.NmPoda;
                        _entity.CodFrutTipoPoda = entity.CodFrutTipoPoda;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _frutTipoPodaRepository.Context.Update(_entity);
                    }

                    else
                        await _frutTipoPodaRepository.Context.AddAsync(entity);
                }

                await _frutTipoPodaRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts groups by RowId. Besides the name and code, it copies the account, active flag and
    /// category, and does no reference resolution.
    /// </summary>
    private async Task Grupo(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.GRUPO?.Count;
        infoProgressSync.ItemSinc = "GRUPO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var Grupo = resultSynchronization?.GRUPO?.Adapt<ICollection<Grupo>>();
            if (Grupo != null)
            {
                foreach (var entity in Grupo)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // A group found by RowId is updated in place. Otherwise the mapped group is
                    // inserted.
                    var _entity = await _grupoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity != null)
                    {
                        _entity.NmGrupo = entity.NmGrupo;
                        _entity.CoContaRezolve = entity.CoContaRezolve;
                        _entity.StAtivo = entity.StAtivo;
                        _entity.CoCategoria = entity.CoCategoria;
                        _entity.CodGrupo = entity.CodGrupo;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _entity.DatExclusao = entity.DatExclusao;
                        _grupoRepository.Context.Update(_entity);
                    }

                    else
                        await _grupoRepository.Context.AddAsync(entity);
                }

                // The whole group batch is written in this single save, after every record has
                // been queued.
                await _grupoRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

}
