/*
 * Imports synchronized rows for five tables (OLE_HOR_UND_MEDIDA, OLE_TIPO_HORTALICA, OLE_VENDA,
 * OLE_VND_VIS_COL and PISCI_BIOMETRIA) from a received ResultSynchronizationDto into the local
 * database. Each method follows the same path: it sends the table name to every SignalR client,
 * maps the DTO list to entities with Mapster, and inserts or updates each row by RowId. It then
 * saves once, adds the item count to the shared progress objects and broadcasts them again.
 * Foreign keys arrive as codes in the *Int properties and are replaced by the parent's RowId
 * through a database query, so a parent table must be saved before any child method that refers to
 * it runs. Every row is stamped with the shared _dataSyncronization value.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Olericultura;
using SolvoRa.Domain.Entities.Pisicultura;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System.IO.Compression;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Inserts or updates OleHorUndMedida rows, resolving the OleHortalica and UnidadeMedida codes
    /// to RowIds, so it needs both parent tables stored beforehand for those links to resolve.
    /// </summary>
    private async Task OleHorUndMedida(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Conta dos itens
        var qtd = resultSynchronization?.OLE_HOR_UND_MEDIDA?.Count;

        // Nome da tabela
        infoProgressSync.ItemSinc = "OLE_HOR_UND_MEDIDA";
        // Sent before any database work, so clients see which table is current even when its list
        // turns out to be empty.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        // qtd is a nullable int, and when the DTO or its list is null the lifted comparison is
        // false, so the import is skipped and the counters below add zero.
        if (qtd > 0)
        {
            // Mapster builds new entity instances that the context does not track until AddAsync
            // is called; the update branch works on the stored copy instead.
            var entities = resultSynchronization?.OLE_HOR_UND_MEDIDA?.Adapt<ICollection<OleHorUndMedida>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    // Atualizado na data da sincronização
                    entity.DatSincronizacao = _dataSyncronization;

                    // Procura o registro no BD
                    var _entity = await _oleHorUndMedidaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Procura as FKs

                    var introGenericaKey = await _oleHortalicaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodOleHortalica == entity.CodOleHortalicaInt);
                    // When no parent has that code, CodOleHortalica keeps whatever Mapster copied
                    // into it, and the row is still saved with that value rather than being
                    // rejected.
                    if (introGenericaKey != null)
                        entity.CodOleHortalica = introGenericaKey.RowId;

                    // These lookups query the database, so a parent added earlier in the same run
                    // but not yet saved is not found here.
                    var ufKey = await _unidadeMedidaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUnidadeMedida == entity.CodUnidadeMedidaInt);
                    if (ufKey != null)
                        entity.CodUnidadeMedida = ufKey.RowId;


                    // The stored row was read with AsNoTracking, so it is detached; its fields are
                    // overwritten with the incoming values while its RowId stays, and Update
                    // attaches it and marks every property as modified.
                    if (_entity != null)
                    {
                        // Atualiza
                        _entity.CodOleHortalica = entity.CodOleHortalica;
                        _entity.CodUnidadeMedida = entity.CodUnidadeMedida;
                        _entity.CodOleHorUndMedida = entity.CodOleHorUndMedida;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _oleHorUndMedidaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // Adiciona
                        await _oleHorUndMedidaRepository.Context.AddAsync(entity);
                    }
                }
                // One save after the loop commits all adds and updates for this table together;
                // nothing is written while the loop runs.
                await _oleHorUndMedidaRepository.Context.SaveChangesAsync();
            }
        }
        // Atualiza informações
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        // The counters grow by the number of items received, not by the rows actually changed. For
        // example, a list of 3 adds 3 to both QuantidadeProcessada and QtdItensSinc, and a null
        // list adds 0.
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        // The per-table dictionary is sent after the overall progress, so clients get both the
        // running total and each table's tally.
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Inserts or updates OleTipoHortalica rows, which have no foreign keys to resolve, so this
    /// table can be imported before the tables whose rows refer to CodOleTipoHortalica.
    /// </summary>
    private async Task OleTipoHortalica(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Conta dos itens
        var qtd = resultSynchronization?.OLE_TIPO_HORTALICA?.Count;

        // Nome da tabela
        infoProgressSync.ItemSinc = "OLE_TIPO_HORTALICA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.OLE_TIPO_HORTALICA?.Adapt<ICollection<OleTipoHortalica>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    // Atualizado na data da sincronização
                    entity.DatSincronizacao = _dataSyncronization;

                    // Procura o registro no BD
                    var _entity = await _oleTipoHortalicaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Only the name, code and date fields are copied onto the stored row, and
                    // RowId, the match key, is left as it was.
                    if (_entity != null)
                    {
                        // Atualiza
                        _entity.NmTipoHortalica = entity.NmTipoHortalica;
                        _entity.CodOleTipoHortalica = entity.CodOleTipoHortalica;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _oleTipoHortalicaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // Adiciona
                        await _oleTipoHortalicaRepository.Context.AddAsync(entity);
                    }
                }
                // Once this save completes, OleVenda can resolve CodOleTipoHortalicaInt against
                // these rows.
                await _oleTipoHortalicaRepository.Context.SaveChangesAsync();
            }
        }
        // Atualiza informações
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Inserts or updates OleVenda rows with three foreign keys (OleTipoHortalica, OleHortalica and
    /// UnidadeMedida), each resolved on its own, so one missing parent leaves the other two links
    /// resolved.
    /// </summary>
    private async Task OleVenda(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Conta dos itens
        var qtd = resultSynchronization?.OLE_VENDA?.Count;

        // Nome da tabela
        infoProgressSync.ItemSinc = "OLE_VENDA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.OLE_VENDA?.Adapt<ICollection<OleVenda>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    // Atualizado na data da sincronização
                    entity.DatSincronizacao = _dataSyncronization;

                    // Procura o registro no BD
                    var _entity = await _oleVendaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Procura as FKs

                    var introGenericaKey = await _oleTipoHortalicaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodOleTipoHortalica == entity.CodOleTipoHortalicaInt);
                    // For example, an incoming row with CodOleTipoHortalicaInt 7 finds the
                    // OleTipoHortalica whose CodOleTipoHortalica is 7 and takes its RowId as
                    // CodOleTipoHortalica.
                    if (introGenericaKey != null)
                        entity.CodOleTipoHortalica = introGenericaKey.RowId;

                    var ufKey = await _oleHortalicaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodOleHortalica == entity.CodOleHortalicaInt);
                    if (ufKey != null)
                        entity.CodOleHortalica = ufKey.RowId;

                    var ufKeys = await _unidadeMedidaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUnidadeMedida == entity.CodUnidadeMedidaInt);
                    if (ufKeys != null)
                        entity.CodUnidadeMedida = ufKeys.RowId;


                    // ValorUnitario and Quantidade are copied exactly as received, and no total is
                    // derived from them here.
                    if (_entity != null)
                    {
                        // Atualiza
                        _entity.CodOleTipoHortalica = entity.CodOleTipoHortalica;
                        _entity.CodOleHortalica = entity.CodOleHortalica;
                        _entity.CodUnidadeMedida = entity.CodUnidadeMedida;
                        _entity.ValorUnitario = entity.ValorUnitario;
                        _entity.Quantidade = entity.Quantidade;
                        _entity.CodOleVenda = entity.CodOleVenda;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _oleVendaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // Adiciona
                        await _oleVendaRepository.Context.AddAsync(entity);
                    }
                }
                // These rows must be saved before OleVndVisCol runs, because that method looks
                // them up by CodOleVenda in the database.
                await _oleVendaRepository.Context.SaveChangesAsync();
            }
        }
        // Atualiza informações
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Inserts or updates OleVndVisCol rows, resolving the VisitaColuna and OleVenda codes to the
    /// parents' RowIds.
    /// </summary>
    private async Task OleVndVisCol(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Conta dos itens
        var qtd = resultSynchronization?.OLE_VND_VIS_COL?.Count;

        // Nome da tabela
        infoProgressSync.ItemSinc = "OLE_VND_VIS_COL";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.OLE_VND_VIS_COL?.Adapt<ICollection<OleVndVisCol>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    // Atualizado na data da sincronização
                    entity.DatSincronizacao = _dataSyncronization;

                    // Procura o registro no BD
                    var _entity = await _oleVndVisColRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Procura as FKs

                    var introGenericaKey = await _visitaColunaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodVisitaColuna == entity.CodVisitaColunaInt);
                    if (introGenericaKey != null)
                        entity.CodVisitaColuna = introGenericaKey.RowId;

                    // Matches on the code CodOleVenda rather than on RowId, so the link resolves
                    // only if OleVenda has already stored a row with that code.
                    var ufKey = await _oleVendaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodOleVenda == entity.CodOleVendaInt);
                    if (ufKey != null)
                        entity.CodOleVenda = ufKey.RowId;


                    // As in the other methods, the incoming RowId only selects the row, and the
                    // resolved keys and dates are copied onto the detached stored copy before
                    // Update.
                    if (_entity != null)
                    {
                        // Atualiza
                        _entity.CodVisitaColuna = entity.CodVisitaColuna;
                        _entity.CodOleVenda = entity.CodOleVenda;
                        _entity.CodOleVndVisCol = entity.CodOleVndVisCol;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _oleVndVisColRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // Adiciona
                        await _oleVndVisColRepository.Context.AddAsync(entity);
                    }
                }
                // A failure here leaves this table's changes unsaved, but the progress updates
                // below are never reached, so the counters are not advanced either.
                await _oleVndVisColRepository.Context.SaveChangesAsync();
            }
        }
        // Atualiza informações
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Inserts or updates PisciBiometria rows, resolving CodPisciLoteInt to the RowId of the
    /// matching PisciLote.
    /// </summary>
    private async Task PisciBiometria(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Conta dos itens
        var qtd = resultSynchronization?.PISCI_BIOMETRIA?.Count;

        // Nome da tabela
        infoProgressSync.ItemSinc = "PISCI_BIOMETRIA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.PISCI_BIOMETRIA?.Adapt<ICollection<PisciBiometria>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    // Atualizado na data da sincronização
                    entity.DatSincronizacao = _dataSyncronization;

                    // Procura o registro no BD
                    var _entity = await _pisciBiometriaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Procura as FKs

                    var introGenericaKey = await _pisciLoteRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPisciLote == entity.CodPisciLoteInt);
                    // If no PisciLote has the code, CodPisciLote keeps its mapped value, the same
                    // fallback used by the other tables.
                    if (introGenericaKey != null)
                        entity.CodPisciLote = introGenericaKey.RowId;


                    if (_entity != null)
                    {
                        // Atualiza
                        _entity.CodPisciLote = entity.CodPisciLote;
                        // The measurement fields are copied verbatim, and FlgKiloPGrama is stored
                        // as received without being applied to NuPeso.
                        _entity.DatBiometria = entity.DatBiometria;
                        _entity.NuPeso = entity.NuPeso;
                        _entity.NuAnimaisMorto = entity.NuAnimaisMorto;
                        _entity.Gmd = entity.Gmd;
                        _entity.FlgKiloPGrama = entity.FlgKiloPGrama;
                        _entity.CodPisciBiometria = entity.CodPisciBiometria;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _pisciBiometriaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // Adiciona
                        await _pisciBiometriaRepository.Context.AddAsync(entity);
                    }
                }
                // The save runs only when at least one item was received and mapped, so an empty
                // list causes no database round trip.
                await _pisciBiometriaRepository.Context.SaveChangesAsync();
            }
        }
        // Atualiza informações
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        // QtdItensSinc accumulates across all five methods because the same InfoProgressSync
        // instance is passed to each, while the dictionary keeps a separate tally per table name.
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        // This is the last broadcast for the table, so clients show the final per-table count even
        // when no rows were imported.
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
