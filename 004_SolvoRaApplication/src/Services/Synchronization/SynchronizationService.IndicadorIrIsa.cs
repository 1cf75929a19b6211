/*
 * Imports five kinds of synchronization records into the local database: indicators, IR columns,
 * IR observations, IR records and ISA records. Each method uses the same pattern and the shared
 * sync timestamp `_dataSyncronization`. It announces its item name to every SignalR client, maps
 * the incoming DTO list to entities with Mapster, and resolves foreign keys by turning incoming
 * integer codes into local RowIds. It then copies the fields onto an existing row or adds a new
 * one, and saves the batch once. Finally it adds the incoming count to the per-item dictionary and
 * the running total, and broadcasts both.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities._Ir;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Isa;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using System;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Synchronizes the INDICADOR list. A null result, a null list or an empty list skips the
    /// database work, but the progress counters and broadcasts still run, with zero added.
    /// </summary>
    private async Task Indicador(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // `qtd` is a nullable int. It is null when either the result or its INDICADOR list is
        // null, so `qtd > 0` is false and `qtd ?? 0` contributes zero.
        var qtd = resultSynchronization?.INDICADOR?.Count;
        // This name also serves as the key into `infoSynchronizationDictionary` when the counts
        // are updated below.
        infoProgressSync.ItemSinc = "INDICADOR";
        // Broadcasts before any work so clients can show which item is being processed while this
        // batch runs.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Adapt builds new entity instances from the DTOs, so the objects below are
            // independent of the incoming payload.
            var _data = resultSynchronization?.INDICADOR?.Adapt<ICollection<Indicador>>();
            if (_data is not null)
            {
                foreach (var entity in _data)
                {
                    // Every record in a run gets the same sync timestamp, whether it ends up
                    // inserted or updated.
                    entity.DatSincronizacao = _dataSyncronization;

                    // The lookups here read from the database and do not see entities added
                    // earlier in this loop. Two incoming rows with the same new RowId are
                    // therefore both treated as absent.
                    var _entity = await _indicadorRepository.GetById(entity.RowId);
                    // Converts the unit code carried in `CodUnidadeMedidaInt` into the local unit
                    // row's RowId. If no unit matches, `CodUnidadeMedida` keeps whatever Mapster
                    // produced.
                    var unidadeMedida = await _unidadeMedidaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUnidadeMedida == entity.CodUnidadeMedidaInt);
                    if (unidadeMedida != null)
                        entity.CodUnidadeMedida = unidadeMedida.RowId;

                    // When a row with this RowId exists, its fields are overwritten one by one and
                    // it keeps its identity. Otherwise the mapped entity is inserted as a whole,
                    // with the incoming RowId.
                    if (_entity is not null)
                    {
                        _entity.NuIndicador = entity.NuIndicador;
                        _entity.DscIndicador = entity.DscIndicador;
                        _entity.DscSigla = entity.DscSigla;
                        _entity.DscUnidadeMedida = entity.DscUnidadeMedida;
                        _entity.NuMesPeriodo = entity.NuMesPeriodo;
                        // Receives the resolved unit RowId from above, not the raw integer code.
                        _entity.CodUnidadeMedida = entity.CodUnidadeMedida;
                        _entity.Seq = entity.Seq;
                        _entity.FlgMensal = entity.FlgMensal;
                        _entity.FlgMediaPonderada = entity.FlgMediaPonderada;
                        _entity.TxtDescricao = entity.TxtDescricao;
                        _entity.FlgAnual = entity.FlgAnual;
                        _entity.FlgGeral = entity.FlgGeral;
                        _entity.CodIndicador = entity.CodIndicador;
                        // Reapplies the run timestamp so the stored row records this sync, not its
                        // previous one.
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Marks the existing row for update. Nothing is written until the single
                        // save after the loop.
                        _indicadorRepository.Context.Update(_entity);
                    }
                    else
                        await _indicadorRepository.Context.AddAsync(entity);
                }

                // One SaveChangesAsync per batch writes all inserts and updates collected in the
                // loop together.
                await _indicadorRepository.Context.SaveChangesAsync();
            }
        }

        // Counts incoming items, not rows actually changed. For example, three DTOs with a prior
        // total of 10 raise `QtdItensSinc` to 13, even if all three only updated existing rows.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;

        // The second broadcast sends the updated counts, complementing the one sent when the item
        // started.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Synchronizes the IR_COLUNA list. It follows the same flow as Indicador, but finds existing
    /// rows with a no-tracking query on RowId.
    /// </summary>
    private async Task IrColuna(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.IR_COLUNA?.Count;
        infoProgressSync.ItemSinc = "IR_COLUNA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // As with the other lists, `qtd > 0` already implies the list is non-null, so this
            // null check only guards the conversion result.
            var _data = resultSynchronization?.IR_COLUNA?.Adapt<ICollection<IrColuna>>();
            if (_data is not null)
            {
                foreach (var entity in _data)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // The existing row is loaded without tracking. The later Update call attaches
                    // it and marks it modified, so it is saved as an update rather than an insert.
                    var _entity = await _irColunaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity is not null)
                    {
                        _entity.CodIr = entity.CodIr;
                        _entity.CodColuna = entity.CodColuna;
                        _entity.CodItem = entity.CodItem;
                        _entity.CodIrColuna = entity.CodIrColuna;
                        // `CodPropriedade` and the other codes are copied as mapped; this method
                        // resolves no integer codes to RowIds.
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.NumValor = entity.NumValor;
                        _entity.DscValor = entity.DscValor;
                        _entity.DatValor = entity.DatValor;
                        _entity.CodValor = entity.CodValor;
                        _entity.FlgAnaliseConsistencia = entity.FlgAnaliseConsistencia;
                        _entity.FlgRespostaInconsistencia = entity.FlgRespostaInconsistencia;
                        _entity.FlgExcecaoInconsistencia = entity.FlgExcecaoInconsistencia;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Update on the detached instance makes the context track it for the batch
                        // save below.
                        _irColunaRepository.Context.Update(_entity);
                    }
                    else
                        await _irColunaRepository.Context.AddAsync(entity);
                }

                // Persists the whole column batch in one call, after every record has been added
                // or attached.
                await _irColunaRepository.Context.SaveChangesAsync();

            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Synchronizes the IR_OBSERVACAO list. Before the existing-row decision, it resolves each
    /// observation's column and user from their integer codes.
    /// </summary>
    private async Task IrObservacao(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.IR_OBSERVACAO?.Count;
        infoProgressSync.ItemSinc = "IR_OBSERVACAO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var _data = resultSynchronization?.IR_OBSERVACAO?.Adapt<ICollection<IrObservacao>>();
            if (_data is not null)
            {
                foreach (var entity in _data)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _irObservacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // Looks up the IR column by its code. A column saved by IrColuna earlier in
                    // the same run can be found here; one not yet saved cannot, and then the
                    // reference is left as mapped.
                    var irColuna = await _irColunaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodIrColuna == entity.CodIrColunaInt);
                    if (irColuna != null)
                        entity.CodIrColuna = irColuna.RowId;

                    // Resolves the author through the user table by `CodUsuarioInt`. If there is
                    // no match, `CodUsuario` stays as Mapster set it.
                    var usuario = await _usuarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUsuario == entity.CodUsuarioInt);
                    if (usuario != null)
                        entity.CodUsuario = usuario.RowId;

                    // On update, the resolved `CodUsuario` and `CodIrColuna` replace the stored
                    // ones, along with the text, dates and `CodIrObservacao`.
                    if (_entity is not null)
                    {
                        _entity.CodUsuario = entity.CodUsuario;
                        _entity.CodIrColuna = entity.CodIrColuna;
                        _entity.DscObservacao = entity.DscObservacao;
                        _entity.DatObservacao = entity.DatObservacao;
                        _entity.CodIrObservacao = entity.CodIrObservacao;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _irObservacaoRepository.Context.Update(_entity);
                    }
                    else
                        await _irObservacaoRepository.Context.AddAsync(entity);
                }

                // Saves all observations of the batch together once the loop has finished.
                await _irObservacaoRepository.Context.SaveChangesAsync();
            }
        }

        // The observation count is added under the IR_OBSERVACAO key set at the start of the
        // method.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }


    /// <summary>
    /// Synchronizes the IR list. Each record carries five foreign keys, and each is resolved from
    /// its integer code to a local RowId before the record is merged.
    /// </summary>
    private async Task Ir(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.IR?.Count;
        infoProgressSync.ItemSinc = "IR";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var _data = resultSynchronization?.IR?.Adapt<ICollection<Ir>>();
            if (_data is not null)
            {
                foreach (var entity in _data)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // The existing-row check uses RowId only. The foreign-key lookups below do not
                    // affect whether the record is inserted or updated.
                    var _entity = await _irRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // Each of the five lookups is an independent query run per incoming record. A
                    // batch of N records therefore issues about six queries per record before the
                    // save.
                    var atividade = await _atividadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                    if (atividade != null)
                        entity.CodAtividade = atividade.RowId;

                    var propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (propriedade != null)
                        entity.CodPropriedade = propriedade.RowId;

                    var projeto = await _projetoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodProjeto == entity.CodProjetoInt);
                    if (projeto != null)
                        entity.CodProjeto = projeto.RowId;

                    var item = await _itemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodItem == entity.CodItemInt);
                    if (item != null)
                        entity.CodItem = item.RowId;

                    // The technician is a user row, found by matching `CodUsuario` against the
                    // incoming `CodTecnicoInt`.
                    var tecnico = await _usuarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUsuario == entity.CodTecnicoInt);
                    if (tecnico != null)
                        entity.CodTecnico = tecnico.RowId;

                    // Only the resolved codes and the listed flags and status fields are copied.
                    // Any property not named below keeps its stored value on update.
                    if (_entity is not null)
                    {
                        _entity.CodAtividade = entity.CodAtividade;
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodProjeto = entity.CodProjeto;
                        _entity.CodTecnico = entity.CodTecnico;
                        _entity.CodItem = entity.CodItem;
                        _entity.FlgAtivo = entity.FlgAtivo;
                        _entity.CoVisitaRezolve = entity.CoVisitaRezolve;
                        _entity.CoStatusAprovacaoRezolve = entity.CoStatusAprovacaoRezolve;
                        _entity.FlgAnaliseConsistencia = entity.FlgAnaliseConsistencia;
                        _entity.CodIr = entity.CodIr;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _irRepository.Context.Update(_entity);
                    }
                    else
                        await _irRepository.Context.AddAsync(entity);
                }

                // Writes all IR inserts and updates from the loop in one save.
                await _irRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Synchronizes the ISA list, resolving property and questionnaire codes before the same
    /// insert-or-update merge and batch save.
    /// </summary>
    private async Task Isa(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.ISA?.Count;
        infoProgressSync.ItemSinc = "ISA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var _data = resultSynchronization?.ISA?.Adapt<ICollection<Isa>>();
            if (_data is not null)
            {
                foreach (var entity in _data)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _isaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // Property and questionnaire are matched by their codes. A missing match
                    // leaves the Mapster-produced value in place.
                    var propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (propriedade != null)
                        entity.CodPropriedade = propriedade.RowId;

                    var isaQuestionario = await _isaQuestionarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodIsaQuestionario == entity.CodIsaQuestionarioInt);
                    if (isaQuestionario != null)
                        entity.CodIsaQuestionario = isaQuestionario.RowId;

                    // The update copies descriptive and numeric fields such as
                    // `IndiceSustentabilidade`, `DesvioPadrao` and the download/upload flags,
                    // along with the resolved keys.
                    if (_entity is not null)
                    {
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodIsaQuestionario = entity.CodIsaQuestionario;
                        _entity.DatAplicacao = entity.DatAplicacao;
                        _entity.PrincipalCursoAgua = entity.PrincipalCursoAgua;
                        _entity.NuModFiscRural = entity.NuModFiscRural;
                        _entity.AreaTotArrend = entity.AreaTotArrend;
                        _entity.DesvioPadrao = entity.DesvioPadrao;
                        _entity.IndiceSustentabilidade = entity.IndiceSustentabilidade;
                        _entity.NmArquivo = entity.NmArquivo;
                        _entity.FlgDownload = entity.FlgDownload;
                        _entity.FlgUpload = entity.FlgUpload;
                        _entity.CodIsa = entity.CodIsa;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _isaRepository.Context.Update(_entity);
                    }
                    else
                        await _isaRepository.Context.AddAsync(entity);
                }

                // Persists the ISA batch in one call after the loop.
                await _isaRepository.Context.SaveChangesAsync();

            }
        }
        // Runs even when `qtd` is null or zero, so the per-item and total counters are always
        // brought up to date.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        // Final broadcasts report the ISA totals to every connected client.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }


}
