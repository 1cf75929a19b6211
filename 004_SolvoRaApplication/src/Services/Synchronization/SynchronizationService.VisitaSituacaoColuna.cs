/*
 * Imports the visit-related lists of a synchronization payload into the database through EF Core,
 * with one private method per table that follows a shared upsert flow. Each method records the
 * table name on the shared InfoProgressSync, pushes progress to all hub clients, maps the DTO list
 * to entities with Mapster, and for each entity either copies the incoming values onto an existing
 * row found by RowId or queues the entity as a new row. A single SaveChangesAsync per table
 * commits the batch. The payload count is then added to that table's dictionary entry and to the
 * running total, and both progress payloads are pushed again. All methods stamp rows with the
 * shared _dataSyncronization timestamp, and the dictionary must hold an entry keyed by each table
 * name.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;
internal partial class SynchronizationService : ISynchronizationService
{
    private async Task RelVisSituacaoRecomendacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync
        , InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // qtd is null when the result or its list is null. A null compares false against 0, so the
        // import block is skipped, and the later `qtd ?? 0` adds nothing to the counters.
        var qtd = resultSynchronization?.REL_VIS_SITUACAO_RECOMENDACAO?.Count;
        infoProgressSync.ItemSinc = "REL_VIS_SITUACAO_RECOMENDACAO";
        // Pushed before any database work, so clients show which table is being imported while it
        // runs.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            // Adapt builds fresh entity instances from the DTOs. They act only as a source of
            // values, unless no stored row exists, in which case the instance itself is added.
            var collection = resultSynchronization?.REL_VIS_SITUACAO_RECOMENDACAO.Adapt<ICollection<RelVisSituacaoRecomendacao>>();
            if(collection != null)
            {
                foreach (var entity in collection)
                {
                    // Stamped on the mapped instance as well, so a row that takes the add branch
                    // also carries this run's timestamp.
                    entity.DatSincronizacao = _dataSyncronization;
                    // A row already tracked in this import is reused; otherwise the lookup is
                    // untracked, so the found row is a detached copy; Update attaches it and marks
                    // every column modified, not only the fields copied here.
                    var _entity = _relVisSituacaoRecomendacaoRepository.Context.Set<RelVisSituacaoRecomendacao>().Local.FirstOrDefault(x => x.RowId == entity.RowId)
                        ?? await _relVisSituacaoRecomendacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity is not null)
                    {
                        // The primary key RowId is never copied. The stored row keeps its
                        // identity, and only these payload fields and the timestamps change.
                        _entity.DscNome = entity.DscNome;
                        _entity.CodRelVisSituacaoRecomendacao = entity.CodRelVisSituacaoRecomendacao;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // A row taken from Local is already tracked, as Added or Modified, and its
                        // property changes are picked up at save. Update is applied only to a
                        // detached database copy, which leaves a pending insert's entry state as
                        // it is.
                        if (_relVisSituacaoRecomendacaoRepository.Context.Entry(_entity).State == EntityState.Detached)
                            _relVisSituacaoRecomendacaoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // Added entities are only tracked here; nothing is written until
                        // SaveChangesAsync below. A RowId repeated within one payload is found
                        // among the pending tracked entries instead, so it is added only once.
                        await _relVisSituacaoRecomendacaoRepository.Context.AddAsync(entity);
                    }
                }
                // All adds and updates for this table go out in one save after the loop. The
                // per-row database lookups therefore see the table as it was before this batch,
                // which is why pending entries are searched in Local first.
                await _relVisSituacaoRecomendacaoRepository.Context.SaveChangesAsync();
            }
        }
        // The count is the payload size, not the number of rows inserted or updated. If the save
        // throws, these counters and the pushes below are not reached.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        // The whole dictionary is sent so that clients can refresh every table's totals, not just
        // the current one.
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Same flow as RelVisSituacaoRecomendacao for SITUACAO_REL_VISITA. The lookup here goes
    /// straight to the database without checking Local, and Update is always called on the returned
    /// copy.
    /// </summary>
    private async Task SituacaoRelVisita(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync
        , InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.SITUACAO_REL_VISITA?.Count;
        infoProgressSync.ItemSinc = "SITUACAO_REL_VISITA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var collection = resultSynchronization?.SITUACAO_REL_VISITA.Adapt<ICollection<SituacaoRelVisita>>();
            if(collection != null)
            {
                foreach (var entity in collection)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // AsNoTracking returns a detached instance. The Update call below attaches it
                    // and marks every column modified.
                    var _entity = await _situacaoRelVisitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity is not null)
                    {
                        _entity.DscSituacao = entity.DscSituacao;
                        _entity.CodSituacaoRelVisita = entity.CodSituacaoRelVisita;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _situacaoRelVisitaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _situacaoRelVisitaRepository.Context.AddAsync(entity);
                    }
                }
                await _situacaoRelVisitaRepository.Context.SaveChangesAsync();
            }
        }
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Same flow as SituacaoRelVisita, applied to SITUACAO_VISITA with CodSituacaoVisita as the
    /// copied code.
    /// </summary>
    private async Task SituacaoVisita(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync
        , InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.SITUACAO_VISITA?.Count;
        infoProgressSync.ItemSinc = "SITUACAO_VISITA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var collection = resultSynchronization?.SITUACAO_VISITA.Adapt<ICollection<SituacaoVisita>>();
            if(collection != null)
            {
                foreach (var entity in collection)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _situacaoVisitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity is not null)
                    {
                        _entity.DscSituacao = entity.DscSituacao;
                        _entity.CodSituacaoVisita = entity.CodSituacaoVisita;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _situacaoVisitaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _situacaoVisitaRepository.Context.AddAsync(entity);
                    }
                }
                await _situacaoVisitaRepository.Context.SaveChangesAsync();
            }
        }
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Same upsert flow for VISITA_CALENDARIO, but it first resolves each row's property reference
    /// from the integer property code carried in the payload.
    /// </summary>
    private async Task VisitaCalendario(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync
        , InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.VISITA_CALENDARIO?.Count;
        infoProgressSync.ItemSinc = "VISITA_CALENDARIO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var collection = resultSynchronization?.VISITA_CALENDARIO.Adapt<ICollection<VisitaCalendario>>();
            if(collection != null)
            {
                foreach (var entity in collection)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _visitaCalendarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // Translates the payload's integer code into the matching property's RowId.
                    // For example, a row with CodPropriedadeInt 15 receives the RowId of the
                    // property whose CodPropriedade is 15. With no match, CodPropriedade keeps
                    // whatever Mapster mapped.
                    var _propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (_propriedade is not null)
                    {
                        entity.CodPropriedade = _propriedade.RowId;
                    }

                    // The property lookup runs before the branch, so both an updated row and a
                    // newly added one store the resolved reference.
                    if (_entity is not null)
                    {
                        _entity.Start = entity.Start;
                        _entity.NomeProdutor = entity.NomeProdutor;
                        _entity.NumTelefone = entity.NumTelefone;
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.Title = entity.Title;
                        // Id is a separate field from RowId. It is overwritten from the payload,
                        // while RowId remains the lookup key.
                        _entity.Id = entity.Id;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _visitaCalendarioRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _visitaCalendarioRepository.Context.AddAsync(entity);
                    }
                }
                await _visitaCalendarioRepository.Context.SaveChangesAsync();
            }
        }
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    private async Task VisitaColuna(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync
        , InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.VISITA_COLUNA?.Count;
        infoProgressSync.ItemSinc = "VISITA_COLUNA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Rows are processed in ascending CodVisitaColunaOri order. OrderBy is lazy, so the
            // sort runs when the foreach starts enumerating.
            var collection = resultSynchronization?.VISITA_COLUNA.Adapt<ICollection<VisitaColuna>>().OrderBy(o => o.CodVisitaColunaOri);
            if(collection != null)
            {
                foreach (var entity in collection)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // Uses the same Local-then-database lookup as RelVisSituacaoRecomendacao, so a
                    // RowId repeated in this payload reuses the pending entity.
                    var _entity = _visitaColunaRepository.Context.Set<VisitaColuna>().Local.FirstOrDefault(x => x.RowId == entity.RowId)
                        ?? await _visitaColunaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity is not null)
                    {
                        // The foreign keys and their CodOri counterparts are copied unchanged from
                        // the payload. Unlike VisitaCalendario, nothing is resolved against other
                        // tables here.
                        _entity.NumValor = entity.NumValor;
                        _entity.DscValor = entity.DscValor;
                        _entity.NuItem = entity.NuItem;
                        _entity.CodVisita = entity.CodVisita;
                        _entity.CodColuna = entity.CodColuna;
                        _entity.CodItem = entity.CodItem;
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodSituacaoVisita = entity.CodSituacaoVisita;
                        _entity.CodRateio = entity.CodRateio;
                        _entity.CodVisitaColunaOri = entity.CodVisitaColunaOri;
                        _entity.FlgAnaliseConsistencia = entity.FlgAnaliseConsistencia;
                        _entity.FlgAtivo = entity.FlgAtivo;
                        _entity.FlgExcecaoInconsistencia = entity.FlgExcecaoInconsistencia;
                        _entity.FlgRetorno = entity.FlgRetorno;
                        _entity.FlgRespostaInconsistencia = entity.FlgRespostaInconsistencia;
                        _entity.FlgVerificado = entity.FlgVerificado;
                        _entity.CodOriVisita = entity.CodOriVisita;
                        _entity.CodOriColuna = entity.CodOriColuna;
                        _entity.CodOriItem = entity.CodOriItem;
                        _entity.CodOriPropriedade = entity.CodOriPropriedade;
                        _entity.CodOriSituacaoVisita = entity.CodOriSituacaoVisita;
                        _entity.CodVisitaColuna = entity.CodVisitaColuna;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Only a detached copy from the database is passed to Update. An entity
                        // already tracked from earlier in this loop keeps its current state.
                        if (_visitaColunaRepository.Context.Entry(_entity).State == EntityState.Detached)
                            _visitaColunaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _visitaColunaRepository.Context.AddAsync(entity);
                    }
                }
                await _visitaColunaRepository.Context.SaveChangesAsync();
            }
        }
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts VISITA_INDICADOR_LEITE. If no row has the incoming RowId, it falls back to the
    /// visit's latest live indicator row before adding a new one.
    /// </summary>
    private async Task VisitaIndicadorLeite(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync
        , InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.VISITA_INDICADOR_LEITE?.Count;
        infoProgressSync.ItemSinc = "VISITA_INDICADOR_LEITE";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var collection = resultSynchronization?.VISITA_INDICADOR_LEITE.Adapt<ICollection<VisitaIndicadorLeite>>();
            if(collection != null)
            {
                foreach (var entity in collection)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // This first lookup matches by RowId only and ignores entities already pending
                    // in this batch.
                    var _entity = await _visitaIndicadorLeiteRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // The fallback picks the newest non-deleted row of the same visit, ordered by
                    // DatAlteracao and then DatInclusao, both descending. For example, if visit 7
                    // has live rows A (altered day 2) and B (altered day 5), a payload row for
                    // visit 7 with an unknown RowId updates B instead of inserting.
                    _entity ??= await _visitaIndicadorLeiteRepository.Entity.AsNoTracking().Where(x => x.CodVisita == entity.CodVisita && x.DatExclusao == null).OrderByDescending(x => x.DatAlteracao).ThenByDescending(x => x.DatInclusao).FirstOrDefaultAsync();
                    if (_entity is not null)
                    {
                        // If a row with the same RowId is already tracked from an earlier payload
                        // row, that instance is edited. This avoids attaching a second instance
                        // with the same key, which EF Core rejects.
                        _entity = _visitaIndicadorLeiteRepository.Context.Set<VisitaIndicadorLeite>().Local.FirstOrDefault(x => x.RowId == _entity.RowId) ?? _entity;
                        _entity.CodVisita = entity.CodVisita;
                        _entity.NuProducaoLeite = entity.NuProducaoLeite;
                        _entity.NuVacasLactacao = entity.NuVacasLactacao;
                        _entity.NuFem0A12Aleitamento = entity.NuFem0A12Aleitamento;
                        _entity.NuFem12A24 = entity.NuFem12A24;
                        _entity.NuFem24A36 = entity.NuFem24A36;
                        _entity.NuVacasSecas = entity.NuVacasSecas;
                        _entity.NuFemMaior36 = entity.NuFemMaior36;
                        _entity.NuFemReceptora = entity.NuFemReceptora;
                        _entity.NuFemDoadora = entity.NuFemDoadora;
                        _entity.NuMachos0A12Aleitamento = entity.NuMachos0A12Aleitamento;
                        _entity.NuMachosMaior12 = entity.NuMachosMaior12;
                        _entity.NuRufioes = entity.NuRufioes;
                        _entity.NuReprodutores = entity.NuReprodutores;
                        _entity.NuMachos0A12Desaleitados = entity.NuMachos0A12Desaleitados;
                        _entity.NuFem0A12Desaleitadas = entity.NuFem0A12Desaleitadas;
                        // RowId is not copied, so a row matched through the visit fallback keeps
                        // its stored RowId while taking the payload's CodVisitaIndicadorLeite.
                        _entity.CodVisitaIndicadorLeite = entity.CodVisitaIndicadorLeite;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Called whether the instance came from Local or from a detached query, so
                        // every copied column is marked for writing at save.
                        _visitaIndicadorLeiteRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // Reached only when neither the RowId nor the visit fallback found a
                        // stored row. This is the case for a visit whose indicator rows are all
                        // deleted or absent.
                        await _visitaIndicadorLeiteRepository.Context.AddAsync(entity);
                    }
                }
                await _visitaIndicadorLeiteRepository.Context.SaveChangesAsync();
            }
        }
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
