/*
 * Imports the synchronization batches for six tables (unit of measure, config version,
 * data-quality rule, rule parameter, parameter link and rule-activity link) into the local
 * database, and pushes progress to every connected SignalR client. Each method takes the same
 * path. It reads its list's count from the result DTO, names the current item and pushes progress,
 * and maps the DTOs to entities with Mapster. It then looks each row up by RowId and either
 * updates the stored row or adds the new one, saves once, and adds the count to the per-item and
 * overall counters before pushing both. The methods share _dataSyncronization as the sync
 * timestamp and the same InfoProgressSync instance. The link methods resolve integer codes against
 * rows already saved, so they only succeed when the referenced tables were imported earlier.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Endereco;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
    /// <summary>
    /// Upserts the UNIDADE_MEDIDA list, matching on RowId, and reports progress before and after.
    /// </summary>
    private async Task UnidadeMedida(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
            // qtd is null when the result or its list is null, and the lifted comparison qtd > 0
            // is then false. A null or empty list skips the import but still reaches the progress
            // updates below, adding 0.
            var qtd = resultSynchronization?.UNIDADE_MEDIDA?.Count;

            infoProgressSync.ItemSinc = "UNIDADE_MEDIDA";
            // Progress is pushed before any work, so clients see which item is running even if it
            // fails or has no rows.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            
            if (qtd > 0)
            {
                var data = resultSynchronization?.UNIDADE_MEDIDA?.Adapt<ICollection<UnidadeMedida>>();
                if (data != null)
                {
                    foreach (var entity in data)
                    {
                        // Every imported row is stamped with the shared sync timestamp, whether it
                        // ends up added or updated.
                        entity.DatSincronizacao = _dataSyncronization;

                        // AsNoTracking returns a detached copy read from the database, so rows
                        // added earlier in this loop and not yet saved are not found here. Update
                        // below attaches the copy and marks all of its properties as modified.
                        var _entity = await _unidadeMedidaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        if (_entity != null)
                        {
                            // Only these fields are taken from the incoming row; other columns of
                            // the stored row keep their values.
                            _entity.NmUnidadeMedida = entity.NmUnidadeMedida;
                            _entity.DsSimbolo = entity.DsSimbolo;
                            _entity.CoUnidadeLancamentoRezolve = entity.CoUnidadeLancamentoRezolve;
                            _entity.CodUnidadeMedida = entity.CodUnidadeMedida;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            // Update on the shared context attaches the detached row and marks it
                            // modified so that SaveChangesAsync writes it.
                            _unidadeMedidaRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // No stored row has this RowId, so the mapped entity is inserted as
                            // received, keeping its incoming RowId.
                            await _unidadeMedidaRepository.Context.AddAsync(entity);
                        }
                    }

                    // One SaveChangesAsync writes the whole batch. An exception here propagates
                    // before the counters and progress below are updated.
                    await _unidadeMedidaRepository.Context.SaveChangesAsync();
                }
            }

            // Adds the number of items received, not the number written. For example, 12 incoming
            // rows add 12, and a null list adds 0 through the ?? fallback.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc]
                .Importados.QuantidadeProcessada += qtd ?? 0;
            // QtdItensSinc accumulates across all item methods called with the same
            // InfoProgressSync.
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            
            // Both the overall progress and the per-item dictionary are broadcast once the item
            // finishes.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts the VERSAO_CONFIG list by RowId using the same read, copy or add, save once, and
        /// report sequence as UnidadeMedida.
        /// </summary>
        private async Task VersaoConfig(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
            var qtd = resultSynchronization?.VERSAO_CONFIG?.Count;

            infoProgressSync.ItemSinc = "VERSAO_CONFIG";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            
            if (qtd > 0)
            {
                // The ?. operators repeat the null guard, although qtd > 0 already proves that the
                // list exists.
                var data = resultSynchronization?.VERSAO_CONFIG?.Adapt<ICollection<VersaoConfig>>();
                if (data != null)
                {
                    foreach (var entity in data)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // The lookup is detached, so a RowId repeated within the same batch is not
                        // found here and is added twice.
                        var _entity = await _versaoConfigRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        if (_entity != null)
                        {
                            // Copies the version description, date and code; fields not listed
                            // here stay as stored.
                            _entity.DscVersao = entity.DscVersao;
                            _entity.DatVersao = entity.DatVersao;
                            _entity.CodVersao = entity.CodVersao;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _versaoConfigRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _versaoConfigRepository.Context.AddAsync(entity);
                        }
                    }

                    // Saves the batch once; the counters below are reached only if this succeeds.
                    await _versaoConfigRepository.Context.SaveChangesAsync();
                }
            }

            infoSynchronizationDictionary[infoProgressSync.ItemSinc]
                .Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts DQ_PARAM_REGRA rows and rewrites each row's rule reference from the incoming
        /// integer code to the local DqRegra RowId.
        /// </summary>
        private async Task DqParamRegra(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.DQ_PARAM_REGRA?.Count;

            infoProgressSync.ItemSinc = "DQ_PARAM_REGRA";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                // The entity type is fully qualified, as is the case for every data-quality entity
                // in this file.
                var data = resultSynchronization?.DQ_PARAM_REGRA?.Adapt<ICollection<Domain.Entities.DataQuality.DqParamRegra>>();
                if (data != null)
                {
                    foreach (var entity in data)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Fetches the existing parameter row first; the rule lookup below does not
                        // depend on it.
                        var _entity = await _dqParamRegraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // CodDqRegraInt is matched against DqRegra.CodDqRegra, the code the
                        // DqRegra method stores. If no saved rule has that code, CodDqRegra keeps
                        // whatever Mapster mapped and the row is still written.
                        var dqRegra = await _dqRegraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodDqRegra == entity.CodDqRegraInt);
                        if (dqRegra != null)
                        {
                            // For example, an incoming CodDqRegraInt of 7 that matches a rule
                            // stored with RowId R sets CodDqRegra to R.
                            entity.CodDqRegra = dqRegra.RowId;
                        }

                        if (_entity != null)
                        {
                            // Uses the already-resolved rule key, so an update also repoints the
                            // stored row to the current local rule.
                            _entity.CodDqRegra = entity.CodDqRegra;
                            _entity.NmParametro = entity.NmParametro;
                            _entity.DscParametro = entity.DscParametro;
                            _entity.VlrParametro = entity.VlrParametro;
                            _entity.FlgParametroJoin = entity.FlgParametroJoin;
                            // CodDqParamRegra is the code that DqParamRegraVinc later matches on
                            // when it resolves its parameter.
                            _entity.CodDqParamRegra = entity.CodDqParamRegra;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _dqParamRegraRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _dqParamRegraRepository.Context.AddAsync(entity);
                        }
                    }

                    // All parameter rows are saved in one call.
                    await _dqParamRegraRepository.Context.SaveChangesAsync();
                }
            }

            infoSynchronizationDictionary[infoProgressSync.ItemSinc]
                .Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts DQ_PARAM_REGRA_VINC rows after resolving three integer codes (activity, regional
        /// and parameter) to local RowIds. Only rows whose parameter is found are written.
        /// </summary>
        private async Task DqParamRegraVinc(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.DQ_PARAM_REGRA_VINC?.Count;

            infoProgressSync.ItemSinc = "DQ_PARAM_REGRA_VINC";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var data = resultSynchronization?.DQ_PARAM_REGRA_VINC?.Adapt<ICollection<Domain.Entities.DataQuality.DqParamRegraVinc>>();
                if (data != null)
                {
                    foreach (var entity in data)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Reads the existing link row before the three code lookups that follow.
                        var _entity = await _dqParamRegraVincRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Matches CodAtividadeInt against the activity table's CodAtividade. When
                        // nothing matches, CodAtividade keeps its mapped value.
                        var atividade = await _atividadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                        if (atividade != null)
                        {
                            entity.CodAtividade = atividade.RowId;
                        }

                        // The same resolution for the regional, matching CodRegionalInt against
                        // CodRegional and replacing it with the regional's RowId.
                        var regional = await _regionalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodRegional == entity.CodRegionalInt);
                        if (regional != null)
                        {
                            entity.CodRegional = regional.RowId;
                        }

                        // The parameter lookup gates the write. A row whose CodDqParamRegraInt
                        // matches no saved parameter is neither added nor updated, yet it still
                        // counts in qtd below.
                        var dqParamRegra = await _dqParamRegraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodDqParamRegra == entity.CodDqParamRegraInt);
                        if (dqParamRegra != null)
                        {
                            entity.CodDqParamRegra = dqParamRegra.RowId;
                            // The update or insert is nested inside the parameter check, unlike
                            // the other methods, where it always runs.
                            if (_entity != null)
                            {
                                // Copies the value and the three resolved keys onto the stored
                                // row.
                                _entity.VlrParametro = entity.VlrParametro;
                                _entity.CodAtividade = entity.CodAtividade;
                                _entity.CodRegional = entity.CodRegional;
                                _entity.CodDqParamRegra = entity.CodDqParamRegra;
                                _entity.CodDqParamRegraVinc = entity.CodDqParamRegraVinc;
                                _entity.DatSincronizacao = _dataSyncronization;
                                _entity.DatExclusao = entity.DatExclusao;
                                _entity.DatAlteracao = entity.DatAlteracao;

                                _dqParamRegraVincRepository.Context.Update(_entity);
                            }
                            else
                            {
                                await _dqParamRegraVincRepository.Context.AddAsync(entity);
                            }
                        }
                    }

                    // Saves the links written in this loop, which may be fewer than qtd.
                    await _dqParamRegraVincRepository.Context.SaveChangesAsync();
                }
            }

            // Counts every received row, including those dropped for lack of a matching parameter.
            // For example, 10 received with 2 unmatched adds 10 while only 8 are written.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc]
                .Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts DQ_REGRA_ATIVIDADE rows, resolving both the activity code and the rule code to
        /// local RowIds before the write.
        /// </summary>
        private async Task DqRegraAtividade(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.DQ_REGRA_ATIVIDADE?.Count;

            infoProgressSync.ItemSinc = "DQ_REGRA_ATIVIDADE";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var data = resultSynchronization?.DQ_REGRA_ATIVIDADE?.Adapt<ICollection<Domain.Entities.DataQuality.DqRegraAtividade>>();
                if (data != null)
                {
                    foreach (var entity in data)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        var _entity = await _dqRegraAtividadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // An unmatched activity code leaves CodAtividade as mapped, and the row is
                        // still written.
                        var atividade = await _atividadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                        if (atividade != null)
                        {
                            entity.CodAtividade = atividade.RowId;
                        }

                        // The rule is resolved the same way as in DqParamRegra, so rules imported
                        // after this call are not found here.
                        var dqRegra = await _dqRegraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodDqRegra == entity.CodDqRegraInt);
                        if (dqRegra != null)
                        {
                            entity.CodDqRegra = dqRegra.RowId;
                        }

                        if (_entity != null)
                        {
                            // Copies the resolved keys and this link's own code onto the stored
                            // row.
                            _entity.CodAtividade = entity.CodAtividade;
                            _entity.CodDqRegra = entity.CodDqRegra;
                            _entity.CodDqRegraAtividade = entity.CodDqRegraAtividade;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _dqRegraAtividadeRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _dqRegraAtividadeRepository.Context.AddAsync(entity);
                        }
                    }

                    // All link rows are written together.
                    await _dqRegraAtividadeRepository.Context.SaveChangesAsync();
                }
            }

            infoSynchronizationDictionary[infoProgressSync.ItemSinc]
                .Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Upserts DQ_REGRA rows by RowId. It performs no foreign-key resolution, since the other
        /// data-quality tables reference it.
        /// </summary>
        private async Task DqRegra(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            var qtd = resultSynchronization?.DQ_REGRA?.Count;

            infoProgressSync.ItemSinc = "DQ_REGRA";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var data = resultSynchronization?.DQ_REGRA?.Adapt<ICollection<Domain.Entities.DataQuality.DqRegra>>();
                if (data != null)
                {
                    foreach (var entity in data)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Detached lookup by RowId, as in the other methods; the copied fields are
                        // then written through Update.
                        var _entity = await _dqRegraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        if (_entity != null)
                        {
                            _entity.DatInicio = entity.DatInicio;
                            _entity.DatFim = entity.DatFim;
                            _entity.NmRegra = entity.NmRegra;
                            _entity.DscRegra = entity.DscRegra;
                            // Both the offline and online query texts are replaced from the
                            // incoming row.
                            _entity.QueryRegraOff = entity.QueryRegraOff;
                            _entity.QueryRegraOn = entity.QueryRegraOn;
                            // CodDqRegra is the integer code that DqParamRegra and
                            // DqRegraAtividade match against CodDqRegraInt.
                            _entity.CodDqRegra = entity.CodDqRegra;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _dqRegraRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _dqRegraRepository.Context.AddAsync(entity);
                        }
                    }

                    // Rules saved here become visible to the lookups of any link method that runs
                    // afterwards.
                    await _dqRegraRepository.Context.SaveChangesAsync();
                }
            }

            // Adds the received count for DQ_REGRA, or 0 when the list was null.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc]
                .Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    }
}
