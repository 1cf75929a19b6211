/*
 * Imports coffee-production records from a synchronization result into the local database, with
 * one method for each of six record kinds: production, yield, and four coffee, harvest, pruning
 * and post-harvest type lists. Each method sets the current item name on the shared progress
 * object and pushes it to every hub client. It then maps the incoming DTO list to entities with
 * Mapster and upserts each entity by RowId: a stored row gets its fields overwritten and is marked
 * for update, and a new one is added. One SaveChangesAsync per method commits its batch.
 * Production and yield also swap their plot and harvest codes for the matching local RowIds.
 * Finally each method adds the incoming count to its dictionary entry and to the running total,
 * then broadcasts both.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

#nullable disable
internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Upserts production records, resolving the plot and harvest codes on each one before it is
    /// saved.
    /// </summary>
    private async Task Producao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Null when either the result or its list is null; null > 0 is false, so the import block
        // is skipped and the counters below add 0.
        var qtd = resultSynchronization?.PRODUCAO?.Count;

        // The same string is used later as the key into infoSynchronizationDictionary, so both
        // steps refer to the same entry.
        infoProgressSync.ItemSinc = "PRODUCAO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Mapster creates new entity instances from the DTOs; the RowId they carry is what the
            // lookup below matches on.
            ICollection<Producao> data = resultSynchronization?.PRODUCAO.Adapt<ICollection<Producao>>();
            if (data != null)
            {
                foreach (var entity in data)
                {
                    //add sync date
                    entity.DatSincronizacao = this._dataSyncronization;

                    // Queries the database, not the context's pending additions, so two incoming
                    // items with the same RowId both miss here and both reach AddAsync.
                    var _entity = await _producaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Translates the external plot number into the local plot key, e.g.
                    // CodTalhaoInt 7 finds the plot whose CodTalhao is 7 and copies its RowId into
                    // entity.CodTalhao; with no match, CodTalhao keeps whatever Mapster set.
                    var talhao = await _talhaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                    if (talhao != null)
                        entity.CodTalhao = talhao.RowId;

                    // Same translation for the harvest: CodSafraInt is matched against CodSafra
                    // and replaced by that harvest's RowId when found.
                    var safra = await _safraRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                    if (safra != null)
                        entity.CodSafra = safra.RowId;

                    // Only the fields listed below are copied onto the stored row; every other
                    // column keeps its database value.
                    if (_entity != null)
                    {
                        _entity.CodTalhao = entity.CodTalhao;
                        _entity.CodSafra = entity.CodSafra;
                        _entity.Referencia = entity.Referencia;
                        _entity.NuProducao = entity.NuProducao;
                        _entity.CodProducao = entity.CodProducao;
                        // Same stamp already set on the incoming entity, so every row touched in
                        // this run carries one shared sync time.
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // The row was read untracked, so Update attaches it and marks all its
                        // properties modified; the full row is written on save.
                        _producaoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        //add entity to database
                        await _producaoRepository.Context.AddAsync(entity);
                    }

                }
                // Runs once after the loop, so all adds and updates of this kind are sent in a
                // single call; if it throws, the exception leaves the method before the counters
                // and broadcasts below.
                await _producaoRepository.Context.SaveChangesAsync();
            }
        }
        #region QtdItensSinc
        //ImportedData
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        //ProgressSyncDto
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        // The totals just raised count DTOs received, not rows saved: with 5 items in PRODUCAO
        // both grow by 5.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        // Sends the whole per-item dictionary so clients can show the count for each kind, not
        // only the overall total.
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        #endregion
    }
    /// <summary>
    /// Upserts yield records, following the same steps as Producao, including the plot and harvest
    /// resolution, with yield-specific fields.
    /// </summary>
    private async Task Rendimento(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Null-safe count; a missing RENDIMENTO list gives null, skips the import and adds 0
        // below.
        var qtd = resultSynchronization?.RENDIMENTO?.Count;

        infoProgressSync.ItemSinc = "RENDIMENTO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<Rendimento> data = resultSynchronization?.RENDIMENTO.Adapt<ICollection<Rendimento>>();
            if (data != null)
            {
                foreach (var entity in data)
                {
                    //add sync date
                    entity.DatSincronizacao = this._dataSyncronization;

                    var _entity = await _rendimentoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Replaces the external plot number with the local plot RowId when a plot with
                    // that CodTalhao exists.
                    var talhao = await _talhaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                    if (talhao != null)
                        entity.CodTalhao = talhao.RowId;

                    // Replaces the external harvest number with the local harvest RowId when one
                    // matches.
                    var safra = await _safraRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                    if (safra != null)
                        entity.CodSafra = safra.RowId;

                    if (_entity != null)
                    {
                        _entity.CodTalhao = entity.CodTalhao;
                        _entity.CodSafra = entity.CodSafra;
                        _entity.Referencia = entity.Referencia;
                        // Harvested volume and processed sacks are overwritten directly with the
                        // incoming values, not added to the stored ones.
                        _entity.VolColhido = entity.VolColhido;
                        _entity.SacasBeneficiadas = entity.SacasBeneficiadas;
                        _entity.CodRendimento = entity.CodRendimento;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Attaches the untracked row and marks every column modified.
                        _rendimentoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        //add entity to database
                        await _rendimentoRepository.Context.AddAsync(entity);
                    }

                }
                // Commits all yield adds and updates in one call after the loop.
                await _rendimentoRepository.Context.SaveChangesAsync();
            }
        }
        #region QtdItensSinc
        //ImportedData
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        //ProgressSyncDto
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        // Reports the running total, now including the yield DTOs received.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        #endregion
    }
    /// <summary>
    /// Upserts coffee types by RowId; unlike production and yield there are no foreign codes to
    /// resolve, so the mapped entity is saved as it is.
    /// </summary>
    private async Task TipoCafe(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // A null list or result leaves qtd null, which skips the import and counts as 0.
        var qtd = resultSynchronization?.TIPO_CAFE?.Count;

        infoProgressSync.ItemSinc = "TIPO_CAFE";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<TipoCafe> data = resultSynchronization?.TIPO_CAFE.Adapt<ICollection<TipoCafe>>();
            if (data != null)
            {
                foreach (var entity in data)
                {
                    //add sync date
                    entity.DatSincronizacao = this._dataSyncronization;

                    // Checks the database only, so an item added earlier in this loop is not found
                    // here.
                    var _entity = await _tipoCafeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    if (_entity != null)
                    {
                        // Code, name and the three dates are the only fields refreshed on an
                        // existing coffee type.
                        _entity.CodTipoCafe = entity.CodTipoCafe;
                        _entity.DescNome = entity.DescNome;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // The detached row is attached and every column is written on save.
                        _tipoCafeRepository.Context.Update(_entity);
                    }
                    else
                    {
                        //add entity to database
                        await _tipoCafeRepository.Context.AddAsync(entity);
                    }

                }
                // One commit for all coffee types in this batch.
                await _tipoCafeRepository.Context.SaveChangesAsync();
            }
        }
        #region QtdItensSinc
        //ImportedData
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        //ProgressSyncDto
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        #endregion
    }
    /// <summary>
    /// Upserts harvest types by RowId, with no code resolution.
    /// </summary>
    private async Task TipoColheita(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Null when the TIPO_COLHEITA list is absent, which leads to no import and a count of 0.
        var qtd = resultSynchronization?.TIPO_COLHEITA?.Count;

        infoProgressSync.ItemSinc = "TIPO_COLHEITA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<TipoColheita> data = resultSynchronization?.TIPO_COLHEITA.Adapt<ICollection<TipoColheita>>();
            if (data != null)
            {
                foreach (var entity in data)
                {
                    //add sync date
                    entity.DatSincronizacao = this._dataSyncronization;

                    // Looks up the stored harvest type by the RowId that came from the incoming
                    // DTO.
                    var _entity = await _tipoColheitaRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    if (_entity != null)
                    {
                        // Name and code are refreshed along with the sync, deletion and change
                        // dates; DatExclusao is copied as received, including null.
                        _entity.NmTpColheita = entity.NmTpColheita;
                        _entity.CodTipoColheita = entity.CodTipoColheita;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _tipoColheitaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        //add entity to database
                        await _tipoColheitaRepository.Context.AddAsync(entity);
                    }

                }
                // Commits the whole harvest-type batch at once.
                await _tipoColheitaRepository.Context.SaveChangesAsync();
            }
        }
        #region QtdItensSinc
        //ImportedData
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        //ProgressSyncDto
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        #endregion
    }
    /// <summary>
    /// Upserts pruning types by RowId, following the same steps as the other type lists.
    /// </summary>
    private async Task TipoPoda(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Null-safe count of incoming pruning types; null is treated as 0 in the totals.
        var qtd = resultSynchronization?.TIPO_PODA?.Count;

        infoProgressSync.ItemSinc = "TIPO_PODA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<TipoPoda> data = resultSynchronization?.TIPO_PODA.Adapt<ICollection<TipoPoda>>();
            if (data != null)
            {
                foreach (var entity in data)
                {
                    //add sync date
                    entity.DatSincronizacao = this._dataSyncronization;

                    // Database lookup by RowId decides between update and insert.
                    var _entity = await _tipoPodaRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    if (_entity != null)
                    {
                        // Only name, code and the dates are overwritten on an existing pruning
                        // type.
                        _entity.NmPoda = entity.NmPoda;
                        _entity.CodTipoPoda = entity.CodTipoPoda;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _tipoPodaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        //add entity to database
                        await _tipoPodaRepository.Context.AddAsync(entity);
                    }

                }
                // Single commit for every pruning type in the batch.
                await _tipoPodaRepository.Context.SaveChangesAsync();
            }
        }
        #region QtdItensSinc
        //ImportedData
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        //ProgressSyncDto
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        #endregion
    }
    /// <summary>
    /// Upserts post-harvest types by RowId, with no code resolution.
    /// </summary>
    private async Task TipoPosColheita(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Null when TIPO_POS_COLHEITA is absent, so nothing is imported and 0 is added.
        var qtd = resultSynchronization?.TIPO_POS_COLHEITA?.Count;

        infoProgressSync.ItemSinc = "TIPO_POS_COLHEITA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<TipoPosColheita> data = resultSynchronization?.TIPO_POS_COLHEITA.Adapt<ICollection<TipoPosColheita>>();
            if (data != null)
            {
                foreach (var entity in data)
                {
                    //add sync date
                    entity.DatSincronizacao = this._dataSyncronization;

                    // The matching row is read untracked and is attached only if it is updated.
                    var _entity = await _tipoPosColheitaRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    if (_entity != null)
                    {
                        // Name, code and the dates are the refreshed fields; the rest of the
                        // stored row is kept.
                        _entity.NmTpPosColheita = entity.NmTpPosColheita;
                        _entity.CodTipoPosColheita = entity.CodTipoPosColheita;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _tipoPosColheitaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        //add entity to database
                        await _tipoPosColheitaRepository.Context.AddAsync(entity);
                    }

                }
                // Commits all post-harvest types together after the loop.
                await _tipoPosColheitaRepository.Context.SaveChangesAsync();
            }
        }
        #region QtdItensSinc
        //ImportedData
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        //ProgressSyncDto
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        // Last broadcast of this kind, carrying the per-item counts that now include post-harvest
        // types.
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        #endregion
    }
}
#nullable restore
