/*
 * Imports synchronized visit data from a ResultSynchronizationDto into the local database:
 * production/income indicators per visit, visit observations and the visits themselves. Each
 * method follows the same steps. It announces its item name to every SignalR client and maps the
 * incoming list with Mapster. It then swaps the source's integer codes for local RowId keys
 * through no-tracking lookups, updates the row with the same RowId or adds a new one, and saves
 * once per batch. Finally it adds the batch count to the per-item and overall progress and
 * broadcasts both. Every written row is stamped with the shared _dataSyncronization value. The
 * indicator method fails on visits that are not yet in the database, so the Visita batch has to be
 * saved before it runs.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    #region Visita
    /// <summary>
    /// Upserts visit production/income indicators and is the only method here that refuses records
    /// whose referenced visit or item cannot be resolved.
    /// </summary>
    private async Task VisitaIndicadorProducaoRenda(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // qtd is null when either the result or its list is null, and the lifted comparison qtd >
        // 0 is then false, so the import is skipped and 0 is added to the counters.
        var qtd = resultSynchronization?.VISITA_INDICADOR_PRODUCAO_RENDA?.Count;

        infoProgressSync.ItemSinc = "VISITA_INDICADOR_PRODUCAO_RENDA";

        // Broadcasts the item name before any database work, so clients see which table is in
        // progress even if the batch later fails.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Maps to a DTO rather than to the entity because the DTO still carries the source
            // codes COD_VISITA and COD_ITEM, which must be translated into local keys.
            var datas = resultSynchronization?.VISITA_INDICADOR_PRODUCAO_RENDA.Adapt<ICollection<VisitaIndicadoresProducaoRendaSincronizacaoDto>>();
            if (datas is not null)
            {
                foreach (var entity in datas)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // Both lookups match the source's integer code, not the RowId, and use
                    // AsNoTracking because only the RowId of the result is needed.
                    var visita = await _visitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodVisita == entity.COD_VISITA);
                    var item = await _itemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodItem == entity.COD_ITEM);

                    // A missing visit or item throws and leaves the method before
                    // SaveChangesAsync, so no record of this batch is saved and the progress
                    // counters are not advanced.
                    if (visita is null)
                        throw new Exception($"Visita com código {entity.COD_VISITA} não encontrada.");

                    if (item is null)
                        throw new Exception($"Item com código {entity.COD_ITEM} não encontrado.");

                    // The existing row is loaded without tracking, so the Update call below
                    // attaches it and marks every property as modified rather than only the copied
                    // ones.
                    var _entity = await _visitaIndicadorProducaoRendaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity is not null)
                    {
                        // Stores the resolved local RowIds, not the incoming integer codes.
                        _entity.CodVisita = visita.RowId;
                        _entity.CodItem = item.RowId;
                        _entity.NumConsumido = entity.NUM_CONSUMIDO;
                        _entity.CodVisitaIndicadorProducaoRenda = entity.COD_VISITA_INDICADOR_PRODUCAO_RENDA;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        // DatInclusao and CodUsuarioInclusao are deliberately not copied on
                        // update, so the original creation data of an existing row is kept.
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _visitaIndicadorProducaoRendaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // New rows take their inclusion date from the sync time when the source
                        // has none and their inclusion user from Guid.Empty. Ativo is derived from
                        // deletion: a record with DatExclusao null becomes active, and one
                        // carrying a deletion date is inserted as inactive.
                        var _entityVisita = new VisitaIndicadorProducaoRenda
                        {
                            RowId = entity.RowId,
                            CodVisita = visita.RowId,
                            CodItem = item.RowId,
                            NumConsumido = entity.NUM_CONSUMIDO,
                            CodVisitaIndicadorProducaoRenda = entity.COD_VISITA_INDICADOR_PRODUCAO_RENDA,
                            DatSincronizacao = _dataSyncronization,
                            DatInclusao = entity.DatInclusao ?? _dataSyncronization,
                            DatExclusao = entity.DatExclusao,
                            DatAlteracao = entity.DatAlteracao,
                            CodUsuarioInclusao = entity.CodUsuarioInclusao ?? Guid.Empty,
                            CodUsuarioAlteracao = entity.CodUsuarioAlteracao,
                            CodUsuarioExclusao = entity.CodUsuarioExclusao,
                            Ativo = entity.DatExclusao == null
                        };
                        // Only queued in the context; nothing reaches the database until the
                        // single save after the loop.
                        await _visitaIndicadorProducaoRendaRepository.Context.AddAsync(_entityVisita);
                    }
                }

                // One SaveChangesAsync per batch writes all updates and inserts of this table
                // together after every record has been resolved.
                await _visitaIndicadorProducaoRendaRepository.Context.SaveChangesAsync();
            }
        }

        // Counts the incoming records, not the rows actually written. For example, a batch of 12
        // adds 12 to this item's processed count and 12 to the overall total.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;

        // Sends the overall progress and then the per-item dictionary, so clients receive both
        // figures after each table.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts visit observations, mapping straight to the entity. Unlike the indicator method, any
    /// code that cannot be resolved is tolerated.
    /// </summary>
    private async Task VisitaObservacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Same null handling as the other methods: a null result or list yields a null qtd and
        // skips the import.
        var qtd = resultSynchronization?.VISITA_OBSERVACAO?.Count;

        infoProgressSync.ItemSinc = "VISITA_OBSERVACAO";

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var datas = resultSynchronization?.VISITA_OBSERVACAO.Adapt<ICollection<VisitaObservacao>>();
            if (datas is not null)
            {
                foreach (var entity in datas)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // The existing row is looked up by RowId before the foreign codes are
                    // resolved; the order does not matter because the entity's keys are only
                    // overwritten below.
                    var _entity = await _visitaObservacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Each lookup replaces a key only when the source code is found, so an unknown
                    // user, visit, item or column leaves whatever value Mapster produced on the
                    // entity.
                    var _entityUsuario = await _usuarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUsuario == entity.CodUsuarioInt);
                    if (_entityUsuario is not null)
                        entity.CodUsuario = _entityUsuario.RowId;

                    var _entityVisita = await _visitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodVisita == entity.CodVisitaInt);
                    if (_entityVisita is not null)
                        entity.CodVisita = _entityVisita.RowId;

                    var _entityItem = await _itemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodItem == entity.CodItemInt);
                    if (_entityItem is not null)
                        entity.CodItem = _entityItem.RowId;

                    var _entityVisitaColuna = await _visitaColunaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodVisitaColuna == entity.CodVisitaColunaInt);
                    if (_entityVisitaColuna is not null)
                        entity.CodVisitaColuna = _entityVisitaColuna.RowId;

                    // On update every business field, including the resolved keys, is copied over
                    // the stored row; inclusion fields stay as they were.
                    if (_entity is not null)
                    {
                        _entity.CodUsuario = entity.CodUsuario;
                        _entity.CodVisita = entity.CodVisita;
                        _entity.CodItem = entity.CodItem;
                        _entity.CodVisitaColuna = entity.CodVisitaColuna;
                        _entity.DscObservacao = entity.DscObservacao;
                        _entity.DatObservacao = entity.DatObservacao;
                        _entity.DatLeitura = entity.DatLeitura;
                        _entity.CodVisitaObservacao = entity.CodVisitaObservacao;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _visitaObservacaoRepository.Context.Update(_entity);
                    }
                    else
                        await _visitaObservacaoRepository.Context.AddAsync(entity);
                }

                // All observations of the batch are written in a single save.
                await _visitaObservacaoRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts the visits themselves. The indicator sync depends on them being in the database,
    /// since it looks up visits by their source code.
    /// </summary>
    private async Task Visita(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.VISITA?.Count;

        infoProgressSync.ItemSinc = "VISITA";

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Maps directly to the Visita entity, whose integer *Int properties hold the source
            // codes resolved below.
            var datas = resultSynchronization?.VISITA.Adapt<ICollection<Visita>>();
            if (datas is not null)
            {
                foreach (var entity in datas)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _visitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Six lookups translate activity, project, property, report situation, visit
                    // situation and the two user roles. Each one overwrites the key only when a
                    // match exists.
                    var _entityAtividade = await _atividadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                    if (_entityAtividade is not null)
                        entity.CodAtividade = _entityAtividade.RowId;

                    var _entityProjeto = await _projetoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodProjeto == entity.CodProjetoInt);
                    if (_entityProjeto is not null)
                        entity.CodProjeto = _entityProjeto.RowId;

                    var _entityPropriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (_entityPropriedade is not null)
                        entity.CodPropriedade = _entityPropriedade.RowId;

                    var _entitySituacaoRelVisita = await _situacaoRelVisitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSituacaoRelVisita == entity.CodSituacaoRelVisitaInt);
                    if (_entitySituacaoRelVisita is not null)
                        entity.CodSituacaoRelVisita = _entitySituacaoRelVisita.RowId;

                    var _entitySituacaoVisita = await _situacaoVisitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSituacaoVisita == entity.CodSituacaoVisitaInt);
                    if (_entitySituacaoVisita is not null)
                        entity.CodSituacaoVisita = _entitySituacaoVisita.RowId;

                    // Producer and technician are both users, so the same repository is queried
                    // twice with different source codes and the variable is reused for the second
                    // result.
                    var _entityUsuario = await _usuarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUsuario == entity.CodProdutorInt);
                    if (_entityUsuario is not null)
                        entity.CodProdutor = _entityUsuario.RowId;

                    _entityUsuario = await _usuarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUsuario == entity.CodTecnicoInt);
                    if (_entityUsuario is not null)
                        entity.CodTecnico = _entityUsuario.RowId;

                    // The update copies every visit field, including check-in/check-out
                    // coordinates, flags and the resolved keys. DatInclusao is not copied, so the
                    // original creation date is kept.
                    if (_entity is not null)
                    {
                        _entity.NumMesReferencia = entity.NumMesReferencia;
                        _entity.NumAnoReferencia = entity.NumAnoReferencia;
                        _entity.Turno = entity.Turno;
                        _entity.NuOrdemVisita = entity.NuOrdemVisita;
                        _entity.DscObservacao = entity.DscObservacao;
                        _entity.DatVisita = entity.DatVisita;
                        _entity.DatCheckin = entity.DatCheckin;
                        _entity.DatCheckout = entity.DatCheckout;
                        _entity.NuLatCheckin = entity.NuLatCheckin;
                        _entity.NuLngCheckin = entity.NuLngCheckin;
                        _entity.NuLatCheckout = entity.NuLatCheckout;
                        _entity.NuLngCheckout = entity.NuLngCheckout;
                        _entity.CodAtividade = entity.CodAtividade;
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodProjeto = entity.CodProjeto;
                        _entity.CodTecnico = entity.CodTecnico;
                        _entity.CodProdutor = entity.CodProdutor;
                        _entity.CoVisitaRezolve = entity.CoVisitaRezolve;
                        _entity.CoStatusAprovacaoRezolve = entity.CoStatusAprovacaoRezolve;
                        _entity.CodSituacaoVisita = entity.CodSituacaoVisita;
                        _entity.CodSituacaoRelVisita = entity.CodSituacaoRelVisita;
                        _entity.NumHorasConsultoria = entity.NumHorasConsultoria;
                        _entity.NumKm = entity.NumKm;
                        _entity.DscTecnica = entity.DscTecnica;
                        _entity.DscGerencial = entity.DscGerencial;
                        _entity.FlgOrigem = entity.FlgOrigem;
                        _entity.FlgColetaDados = entity.FlgColetaDados;
                        _entity.FlgRetorno = entity.FlgRetorno;
                        _entity.FlgPrimeiraVisita = entity.FlgPrimeiraVisita;
                        _entity.FlgAnaliseConsistencia = entity.FlgAnaliseConsistencia;
                        _entity.FlgAnaliseVisitas = entity.FlgAnaliseVisitas;
                        _entity.FlgImportado = entity.FlgImportado;
                        _entity.FlgResgate = entity.FlgResgate;
                        _entity.CodVisita = entity.CodVisita;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Update on the untracked instance marks the whole row as modified, so
                        // every column is rewritten with the incoming values.
                        _visitaRepository.Context.Update(_entity);
                    }
                    else
                        await _visitaRepository.Context.AddAsync(entity);
                }

                // Visits are persisted in one save at the end of the loop.
                await _visitaRepository.Context.SaveChangesAsync();
            }
        }

        // Like the other methods, this adds the incoming count to the counters even when some keys
        // could not be resolved.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
    #endregion
}
