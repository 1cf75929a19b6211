/*
 * Imports five FIP tables from a synchronization payload into the local database, writing to each
 * table through its own repository. Each method follows the same path: announce the table to every
 * hub client, map the payload list to entities with Mapster, then look up each incoming row by
 * RowId. Before saving, integer codes from the source are swapped for the RowId of the matching
 * local row. Existing rows are updated and new ones are inserted, all saved together, and then the
 * shared progress counters are raised and pushed twice. These lookups find only rows that are
 * already saved, so referenced tables need to be imported before the tables that point at them.
 */
using SolvoRa.Application.Configurations;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Fip;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.IO.Compression;
using Mapster;
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Upserts FIP_AREA rows and links each one to a local property and a local classification.
    /// </summary>
    async Task FipArea(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // qtd is null when the payload or its FIP_AREA list is null; `qtd > 0` is then false, and
        // the counters below add 0 through `?? 0`.
        int? qtd = resultSynchronization?.FIP_AREA?.Count;
        // ItemSinc is also the key used at the end, so infoSynchronizationDictionary must already
        // hold an entry under this table name.
        infoProgressSync.ItemSinc = ImportTables.FIP_AREA.ToString();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Adapt builds new FipArea objects that carry the source RowId and the source integer
            // codes (CodPropriedadeInt, CodFipClassificacaoInt).
            var entities = resultSynchronization?.FIP_AREA?.Adapt<ICollection<FipArea>>();
            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    // Stamping the new entity as well means inserted rows and updated rows carry
                    // the same synchronization time.
                    entity.DatSincronizacao = _dataSyncronization;
                    // AsNoTracking returns a detached row, so later changes to _entity are saved
                    // only through the explicit Update call.
                    var _entity = await _fipAreaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // Turns the source property code into the local property RowId; when no
                    // property matches, CodPropriedade keeps the value set by Adapt.
                    var _estabelecimento = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (_estabelecimento != null)
                        entity.CodPropriedade = _estabelecimento.RowId;

                    // Finds only classifications that are already saved, so FIP_CLASSIFICACAO has
                    // to be imported before this method runs for the link to resolve.
                    var _classAtividade = await _fipClassificacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFipClassificacao == entity.CodFipClassificacaoInt);
                    if (_classAtividade != null)
                        entity.CodFipClassificacao = _classAtividade.RowId;

                    // Only the properties copied below change on an existing row; every other
                    // column keeps its stored value, because the detached row is what gets saved.
                    if (_entity != null)
                    {
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodFipClassificacao = entity.CodFipClassificacao;
                        _entity.CodTipoArea = entity.CodTipoArea;
                        _entity.NmArea = entity.NmArea;
                        _entity.NuArea = entity.NuArea;
                        _entity.NmArquivoOriginal = entity.NmArquivoOriginal;
                        _entity.NmArquivoNormalizado = entity.NmArquivoNormalizado;
                        _entity.FlgDownload = entity.FlgDownload;
                        _entity.FlgUpload = entity.FlgUpload;
                        _entity.CodFipArea = entity.CodFipArea;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Update attaches the detached row and marks it modified; nothing is
                        // written until SaveChangesAsync.
                        _fipAreaRepository.Context.Update(_entity!);
                    }
                    else
                    {
                        await _fipAreaRepository.Context.AddAsync(entity);
                    }
                }
                // One call writes every queued insert and update. Until it runs, the AsNoTracking
                // lookups above cannot see rows queued in this loop, so two incoming rows with the
                // same RowId both miss the lookup and are both queued for insert.
                await _fipAreaRepository.Context.SaveChangesAsync();
            }
        }

        // Counts the payload size, not the rows written. For example, 3 incoming rows add 3 to
        // both QuantidadeProcessada and QtdItensSinc.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        // Sends the overall progress first, then the per-table dictionary.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts FIP_ATIVIDADE_REALIZADA rows and links each one to a local area and a local activity
    /// type.
    /// </summary>
    async Task FipAtividadeRealizada(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        int? qtd = resultSynchronization?.FIP_ATIVIDADE_REALIZADA?.Count;
        infoProgressSync.ItemSinc = ImportTables.FIP_ATIVIDADE_REALIZADA.ToString();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.FIP_ATIVIDADE_REALIZADA?.Adapt<ICollection<FipAtividadeRealizada>>();
            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _fipAtividadeRealizadaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // Matches FipArea.CodFipArea against the incoming integer code, so FIP_AREA
                    // rows must already be saved for the area RowId to be filled in.
                    var _classAtividade = await _fipAreaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFipArea == entity.CodFipAreaInt);
                    if (_classAtividade != null)
                        entity.CodFipArea = _classAtividade.RowId;

                    // When no activity type matches, CodFipTipoAtividade keeps the value set by
                    // Adapt.
                    var _tipoAtividade = await _fipTipoAtividadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFipTipoAtividade == entity.CodFipTipoAtividadeInt);
                    if (_tipoAtividade != null)
                        entity.CodFipTipoAtividade = _tipoAtividade.RowId;

                    // Copies the incoming values onto the stored row; properties not listed here
                    // keep their stored values.
                    if (_entity != null)
                    {
                        _entity.DatAtividade = entity.DatAtividade;
                        _entity.DscObservacao = entity.DscObservacao;
                        _entity.CodFipArea = entity.CodFipArea;
                        _entity.CodFipTipoAtividade = entity.CodFipTipoAtividade;
                        _entity.CodFipAtividadeRealizada = entity.CodFipAtividadeRealizada;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _fipAtividadeRealizadaRepository.Context.Update(_entity!);
                    }
                    else
                    {
                        await _fipAtividadeRealizadaRepository.Context.AddAsync(entity);
                    }
                }
                // Writes all inserts and updates for this table in one call.
                await _fipAtividadeRealizadaRepository.Context.SaveChangesAsync();
            }
        }

        // Adds the payload count even when nothing was written, with 0 when the list is missing.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts FIP_CLASSIFICACAO rows; they have no foreign codes to resolve, so only the RowId
    /// lookup decides between update and insert.
    /// </summary>
    async Task FipClassificacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        int? qtd = resultSynchronization?.FIP_CLASSIFICACAO?.Count;
        infoProgressSync.ItemSinc = ImportTables.FIP_CLASSIFICACAO.ToString();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.FIP_CLASSIFICACAO?.Adapt<ICollection<FipClassificacao>>();
            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // The lookup uses RowId, which means the source and the local database share
                    // the same RowId for each classification.
                    var _entity = await _fipClassificacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity != null)
                    {
                        _entity.DscClassificacao = entity.DscClassificacao;
                        _entity.CodFipClassificacao = entity.CodFipClassificacao;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _fipClassificacaoRepository.Context.Update(_entity!);
                    }
                    else
                    {
                        await _fipClassificacaoRepository.Context.AddAsync(entity);
                    }
                }
                // After this save, FipArea and FipEstrategia lookups can find these
                // classifications by CodFipClassificacao.
                await _fipClassificacaoRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts FIP_ESTRATEGIA rows in two passes, so that children can point at parents by local
    /// RowId.
    /// </summary>
    async Task FipEstrategia(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        int? qtd = resultSynchronization?.FIP_ESTRATEGIA?.Count;
        infoProgressSync.ItemSinc = ImportTables.FIP_ESTRATEGIA.ToString();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.FIP_ESTRATEGIA?.Adapt<ICollection<FipEstrategia>>();
            if (entities != null)
            {
                // A CodEstrategiaPaiInt of 0 marks a row with no parent. For example, root A
                // (parent 0) and child B (parent = A's code) land in semPai and comPai
                // respectively.
                List<FipEstrategia> semPai = [.. entities.Where(x => x.CodEstrategiaPaiInt == 0)];
                List<FipEstrategia> comPai = [.. entities.Where(x => x.CodEstrategiaPaiInt != 0)];

                // Parent-less rows do not resolve CodEstrategiaPai; it keeps the value set by
                // Adapt.
                foreach (var entity in semPai)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _fipEstrategiaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // Links the strategy to a saved classification; with no match,
                    // CodClassificacao stays as mapped.
                    var _classAtividade = await _fipClassificacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFipClassificacao == entity.CodClassificacaoInt);
                    if (_classAtividade != null)
                        entity.CodClassificacao = _classAtividade.RowId;

                    if (_entity != null)
                    {
                        _entity.CodClassificacao = entity.CodClassificacao; ;
                        _entity.CodEstrategiaPai = entity.CodEstrategiaPai;
                        _entity.DscEstrategia = entity.DscEstrategia;
                        _entity.CodFipEstrategia = entity.CodFipEstrategia;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _fipEstrategiaRepository.Context.Update(_entity!);
                    }
                    else
                    {
                        await _fipEstrategiaRepository.Context.AddAsync(entity);
                    }
                }
                // Saving the roots before the second loop lets the parent lookup below find roots
                // that were inserted in this same call.
                await _fipEstrategiaRepository.Context.SaveChangesAsync();

                foreach (var entity in comPai)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _fipEstrategiaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    var _classAtividade = await _fipClassificacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFipClassificacao == entity.CodClassificacaoInt);
                    if (_classAtividade != null)
                        entity.CodClassificacao = _classAtividade.RowId;

                    // This lookup sees only saved rows, and the children are saved together at the
                    // end of the loop. For example, with root R, child C1 (parent R) and
                    // grandchild C2 (parent C1), C2 finds C1 only if C1 was already in the
                    // database before this call; otherwise C2 keeps its mapped CodEstrategiaPai.
                    var _atividadePai = await _fipEstrategiaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFipEstrategia == entity.CodEstrategiaPaiInt);
                    if (_atividadePai != null)
                        entity.CodEstrategiaPai = _atividadePai.RowId;

                    // Same field copy as in the first pass, now carrying the resolved parent
                    // RowId.
                    if (_entity != null)
                    {
                        _entity.CodClassificacao = entity.CodClassificacao; ;
                        _entity.CodEstrategiaPai = entity.CodEstrategiaPai;
                        _entity.DscEstrategia = entity.DscEstrategia;
                        _entity.CodFipEstrategia = entity.CodFipEstrategia;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _fipEstrategiaRepository.Context.Update(_entity!);
                    }
                    else
                    {
                        await _fipEstrategiaRepository.Context.AddAsync(entity);
                    }
                }
                // Writes the child rows and their updates in one call.
                await _fipEstrategiaRepository.Context.SaveChangesAsync();
            }
        }

        // The count covers both passes together, because qtd is the size of the whole list.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts FIP_GRUPO_RECOMENDACAO rows; like classifications, they have no foreign codes to
    /// resolve.
    /// </summary>
    async Task FipGrupoRecomendacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        int? qtd = resultSynchronization?.FIP_GRUPO_RECOMENDACAO?.Count;
        infoProgressSync.ItemSinc = ImportTables.FIP_GRUPO_RECOMENDACAO.ToString();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.FIP_GRUPO_RECOMENDACAO?.Adapt<ICollection<FipGrupoRecomendacao>>();
            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // A row is updated when a stored row has the same RowId, and inserted
                    // otherwise.
                    var _entity = await _fipGrupoRecomendacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity != null)
                    {
                        // Only the group name and its source code are copied; other columns of the
                        // stored row keep their values.
                        _entity.NmGrupo = entity.NmGrupo;
                        _entity.CodFipGrupoRecomendacao = entity.CodFipGrupoRecomendacao;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _fipGrupoRecomendacaoRepository.Context.Update(_entity!);
                    }
                    else
                    {
                        await _fipGrupoRecomendacaoRepository.Context.AddAsync(entity);
                    }
                }
                // Writes the whole batch in one call.
                await _fipGrupoRecomendacaoRepository.Context.SaveChangesAsync();
            }
        }

        // Raises the per-table and overall counters by the payload size, then pushes both to all
        // clients.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
