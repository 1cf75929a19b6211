/*
 * Imports TALHAO and TALHAO_CULTURA records from a synchronization result into the database
 * through the repositories' EF Core contexts. Each method first tells every SignalR client which
 * item is being synchronized, then maps the DTOs to entities with Mapster. It replaces integer
 * codes with the RowId of the referenced row already stored, inserts or updates each record by
 * RowId, and saves once per batch. It then adds the received count to the shared progress objects
 * and pushes both progress views again. All records in a batch share the run timestamp in
 * _dataSyncronization.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Atividade;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    private async Task TalhaoCultura(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // qtd is null when the result or its TALHAO_CULTURA list is null, so the qtd > 0 test
        // below is false and the later qtd ?? 0 adds nothing.
        var qtd = resultSynchronization?.TALHAO_CULTURA?.Count;
        infoProgressSync.ItemSinc = "TALHAO_CULTURA";
        // Progress goes out before any work, with ItemSinc already set, so clients can show which
        // item is running while the records are saved.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Adapt builds new entity instances from the DTOs; these are not yet tracked by the
            // context.
            var entities = resultSynchronization?.TALHAO_CULTURA?.Adapt<ICollection<Domain.Entities.Talhao.TalhaoCultura>>();
            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // The stored row is read without tracking, so the instance later passed to
                    // Update is the only one the context tracks for that key. If a RowId occurs
                    // twice in one batch, the second Update or AddAsync meets an already tracked
                    // key and EF Core throws InvalidOperationException.
                    var _entity = await _talhaoCulturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // The three lookups swap each incoming integer code for the RowId of the
                    // matching stored row. When no row matches, the value Mapster assigned is kept
                    // unchanged.
                    var talhao = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                    if (talhao != null)
                        entity.CodTalhao = talhao.RowId;
                    var cultura = await _culturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCultura == entity.CodCulturaInt);
                    if (cultura != null)
                        entity.CodCultura = cultura.RowId;
                    var safra = await _safraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                    if (safra != null)
                        entity.CodSafra = safra.RowId;

                    // An existing row is overwritten field by field with the incoming values, so
                    // every listed column takes the sender's value, nulls included. Columns not
                    // listed here keep their stored values.
                    if (_entity != null)
                    {
                        _entity.CodTalhao = entity.CodTalhao;
                        _entity.CodCultura = entity.CodCultura;
                        _entity.NuEspacamentoLinha = entity.NuEspacamentoLinha;
                        _entity.NuEspacamentoColuna = entity.NuEspacamentoColuna;
                        _entity.VlrCustoFormacao = entity.VlrCustoFormacao;
                        _entity.VidaUtil = entity.VidaUtil;
                        _entity.VariedadeClone = entity.VariedadeClone;
                        _entity.Irrigacao = entity.Irrigacao;
                        _entity.AnoPlantio = entity.AnoPlantio;
                        _entity.DatAtivacao = entity.DatAtivacao;
                        _entity.DatInativacao = entity.DatInativacao;
                        _entity.FlgCulturaSecundaria = entity.FlgCulturaSecundaria;
                        _entity.NuQtdPlantas = entity.NuQtdPlantas;
                        _entity.OrdemCultura = entity.OrdemCultura;
                        _entity.NmSafraCultura = entity.NmSafraCultura;
                        _entity.Observacao = entity.Observacao;
                        _entity.CodSafra = entity.CodSafra;
                        _entity.StatusCultura = entity.StatusCultura;
                        _entity.TipoCultura = entity.TipoCultura;
                        _entity.DatColheita = entity.DatColheita;
                        _entity.NuMateriaVerdeColhida = entity.NuMateriaVerdeColhida;
                        _entity.NuMateriaSeca = entity.NuMateriaSeca;
                        _entity.NuAreaPlantada = entity.NuAreaPlantada;
                        _entity.FlgProducaoVolumoso = entity.FlgProducaoVolumoso;
                        _entity.CodTalhaoCultura = entity.CodTalhaoCultura;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Update attaches the detached instance and marks all its properties as
                        // modified, so the whole row is written on save.
                        _talhaoCulturaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // A new row keeps the RowId that came from the sender, so a later
                        // synchronization of the same record takes the update path.
                        await _talhaoCulturaRepository.Context.AddAsync<Domain.Entities.Talhao.TalhaoCultura>(entity);
                    }
                }
                // One SaveChangesAsync commits all inserts and updates of the batch together. If
                // it throws, the exception leaves the method before the counters and progress
                // messages below.
                await _talhaoCulturaRepository.Context.SaveChangesAsync();
            }
        }
        // The received count is added, not the number of rows actually saved, and it is added even
        // when the list was empty or missing. For example, 12 incoming records add 12 to both
        // counters.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    private async Task Talhao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // qtd follows the same null handling as in TalhaoCultura: a missing TALHAO list adds zero
        // and skips all database work.
        var qtd = resultSynchronization?.TALHAO?.Count;
        infoProgressSync.ItemSinc = "TALHAO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.TALHAO?.Adapt<ICollection<Domain.Entities.Talhao.Talhao>>();
            if (entities != null)
            {
                // Records are split on CodTalhaoPaiInt. A value of 0 means the record has no
                // parent, and those records are saved in the first batch. Children are processed
                // afterwards, so their parent lookup can find parents from this same
                // synchronization in the database. For example, A (code 10, parent 0) is saved
                // first, then B (parent 10) resolves CodTalhaoPai to A's RowId.
                List<Domain.Entities.Talhao.Talhao>? talhoesSemPai = entities.Where(x => x.CodTalhaoPaiInt == 0).ToList();
                List<Domain.Entities.Talhao.Talhao>? talhoesComPai = entities.Where(x => x.CodTalhaoPaiInt != 0).ToList();
                foreach (var entity in talhoesSemPai)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // The existing row is read untracked for the same reason as in TalhaoCultura,
                    // and it is looked up by the RowId sent by the source.
                    var _entity = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Each foreign code is replaced by the matching stored row's RowId only when a
                    // match exists. Otherwise the mapped value stays.
                    var propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (propriedade != null)
                        entity.CodPropriedade = propriedade.RowId;
                    var atividade = await _atividadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                    if (atividade != null)
                        entity.CodAtividade = atividade.RowId;
                    var safra = await _safraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                    if (safra != null)
                        entity.CodSafra = safra.RowId;
                    var tipoIrrigacao = await _tipoIrrigacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoIrrigacao == entity.CodTipoIrrigacaoInt);
                    if (tipoIrrigacao != null)
                        entity.CodTipoIrrigacao = tipoIrrigacao.RowId;
                    var estagioTalhao = await _estagioTalhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodEstagioTalhao == entity.CodEstagioTalhaoInt);
                    if (estagioTalhao != null)
                        entity.CodEstagioTalhao = estagioTalhao.RowId;

                    if (_entity != null)
                    {
                        _entity.CodPropriedade = entity.CodPropriedade;
                        // For parentless records CodTalhaoPai is copied exactly as Mapster
                        // produced it, since no parent lookup is done in this loop.
                        _entity.CodTalhaoPai = entity.CodTalhaoPai;
                        _entity.CodAtividade = entity.CodAtividade;
                        _entity.CodTipoIrrigacao = entity.CodTipoIrrigacao;
                        _entity.CodEstagioTalhao = entity.CodEstagioTalhao;
                        _entity.CodPropriedadeArea = entity.CodPropriedadeArea;
                        _entity.CodSafra = entity.CodSafra;
                        _entity.NmTalhao = entity.NmTalhao;
                        _entity.NuAreaTotal = entity.NuAreaTotal;
                        _entity.NuAreaAcudeRepresa = entity.NuAreaAcudeRepresa;
                        _entity.NuAreaBenfeitoria = entity.NuAreaBenfeitoria;
                        _entity.NuAreaEstrada = entity.NuAreaEstrada;
                        _entity.NuAreaApp = entity.NuAreaApp;
                        _entity.NuAreaReservaLegal = entity.NuAreaReservaLegal;
                        _entity.DatAtivacao = entity.DatAtivacao;
                        _entity.DatInativacao = entity.DatInativacao;
                        _entity.FlgAtivo = entity.FlgAtivo;
                        _entity.FlgPerenidadeAnual = entity.FlgPerenidadeAnual;
                        _entity.FlgArrendado = entity.FlgArrendado;
                        _entity.FlgConsorciada = entity.FlgConsorciada;
                        _entity.DatPlantio = entity.DatPlantio;
                        _entity.DscObservacao = entity.DscObservacao;
                        _entity.CodTalhao = entity.CodTalhao;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;


                        // Update marks every property modified, so the full row is rewritten at
                        // the save below.
                        _talhaoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _talhaoRepository.Context.AddAsync<Domain.Entities.Talhao.Talhao>(entity);
                    }
                }
                // This save has to finish before the second loop starts; otherwise the parent
                // lookup in that loop would not see the parents inserted here.
                await _talhaoRepository.Context.SaveChangesAsync();

                // The second pass repeats the first one's resolution and upsert, plus the parent
                // lookup. A child whose parent is itself in talhoesComPai finds that parent only
                // if the parent was already stored before this call. Children are not saved until
                // the end of this loop.
                foreach (var entity in talhoesComPai)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    var propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (propriedade != null)
                        entity.CodPropriedade = propriedade.RowId;
                    var atividade = await _atividadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                    if (atividade != null)
                        entity.CodAtividade = atividade.RowId;
                    var safra = await _safraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                    if (safra != null)
                        entity.CodSafra = safra.RowId;
                    var tipoIrrigacao = await _tipoIrrigacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoIrrigacao == entity.CodTipoIrrigacaoInt);
                    if (tipoIrrigacao != null)
                        entity.CodTipoIrrigacao = tipoIrrigacao.RowId;
                    var estagioTalhao = await _estagioTalhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodEstagioTalhao == entity.CodEstagioTalhaoInt);
                    if (estagioTalhao != null)
                        entity.CodEstagioTalhao = estagioTalhao.RowId;
                    // The parent is found by its integer CodTalhao among stored rows, which now
                    // include the parentless records saved above. When no parent is found,
                    // CodTalhaoPai keeps its mapped value.
                    var talhaoPai = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoPaiInt);
                    if (talhaoPai != null)
                        entity.CodTalhaoPai = talhaoPai.RowId;

                    if (_entity != null)
                    {
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodTalhaoPai = entity.CodTalhaoPai;
                        _entity.CodAtividade = entity.CodAtividade;
                        _entity.CodTipoIrrigacao = entity.CodTipoIrrigacao;
                        _entity.CodEstagioTalhao = entity.CodEstagioTalhao;
                        _entity.CodPropriedadeArea = entity.CodPropriedadeArea;
                        _entity.CodSafra = entity.CodSafra;
                        _entity.NmTalhao = entity.NmTalhao;
                        _entity.NuAreaTotal = entity.NuAreaTotal;
                        _entity.NuAreaAcudeRepresa = entity.NuAreaAcudeRepresa;
                        _entity.NuAreaBenfeitoria = entity.NuAreaBenfeitoria;
                        _entity.NuAreaEstrada = entity.NuAreaEstrada;
                        _entity.NuAreaApp = entity.NuAreaApp;
                        _entity.NuAreaReservaLegal = entity.NuAreaReservaLegal;
                        _entity.DatAtivacao = entity.DatAtivacao;
                        _entity.DatInativacao = entity.DatInativacao;
                        _entity.FlgAtivo = entity.FlgAtivo;
                        _entity.FlgPerenidadeAnual = entity.FlgPerenidadeAnual;
                        _entity.FlgArrendado = entity.FlgArrendado;
                        _entity.FlgConsorciada = entity.FlgConsorciada;
                        _entity.DatPlantio = entity.DatPlantio;
                        _entity.DscObservacao = entity.DscObservacao;
                        _entity.CodTalhao = entity.CodTalhao;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        // As in the first loop, this overwrites the stored row with the incoming
                        // values, now including the resolved parent RowId.
                        _talhaoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _talhaoRepository.Context.AddAsync<Domain.Entities.Talhao.Talhao>(entity);
                    }
                }
                // The second save commits all children together; a failure here leaves the
                // parentless records from the first save already stored.
                await _talhaoRepository.Context.SaveChangesAsync();
            }
        }

        // As in TalhaoCultura, the counters grow by the number received. The progress is pushed
        // only after both batches were saved without an exception.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

}
