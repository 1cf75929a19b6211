/*
 * Each method takes one list from a ResultSynchronizationDto, maps it to entities with Mapster and
 * upserts each one by RowId. A row already in the database is read without tracking, has the
 * incoming values copied onto it and is marked for update; otherwise the new entity is added, and
 * each list is saved with a single SaveChangesAsync. Two of the methods first turn integer codes
 * into the RowId of matching reference rows. Each method pushes progress to every SignalR client
 * before and after its work. Afterwards it adds the list size to the shared per-item dictionary
 * and to the running total in InfoProgressSync.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.Produtos;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Upserts the ADUBACAO_CORRECAO_SOLO list, resolving four integer codes to foreign-key RowIds
    /// before choosing between update and insert.
    /// </summary>
    private async Task AdubacaoCorrecaoSolo(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // qtd is null when the result or the list is null, so the qtd > 0 test fails.
        // Convert.ToInt32 then receives a boxed null and returns 0, so nothing is written and both
        // counters grow by zero.
        var qtd = resultSynchronization?.ADUBACAO_CORRECAO_SOLO?.Count;

        // ItemSinc is shown to clients and is also the key used below to pick this list's entry in
        // infoSynchronizationDictionary.
        infoProgressSync.ItemSinc = "ADUBACAO_CORRECAO_SOLO";

        // The first push announces the item before any database work, while QtdItensSinc still
        // holds the previous total.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<AdubacaoCorrecaoSolo>? entitys = resultSynchronization?.ADUBACAO_CORRECAO_SOLO?.Adapt<ICollection<AdubacaoCorrecaoSolo>>();

            if (entitys is not null)
            {
                foreach (var entity in entitys)
                {

                    // Every record in the run gets the same timestamp, whether it is inserted or
                    // copied onto an existing row.
                    entity.DatSincronizacao = _dataSyncronization;

                    // AsNoTracking returns a detached instance, so the later Update call is what
                    // attaches it. Nothing is saved until the loop ends, so a RowId appearing
                    // twice in one batch is not found here for its second occurrence.
                    var _entity = await _adubacaoCorrecaoSoloRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // The incoming code in CodTalhaoInt is matched against CodTalhao, and the
                    // matching row's RowId becomes the foreign key. With no match, CodTalhao keeps
                    // whatever the mapping produced.
                    var _codTalhao = await _talhaoRepository.Entity
                        .AsNoTracking()
                        .Where(x => x.CodTalhao == entity.CodTalhaoInt)
                        .FirstOrDefaultAsync();
                    if (_codTalhao is not null) entity.CodTalhao = _codTalhao.RowId;

                    var _codOperacaoAdubacao = await _operacaoAdubacaoRepository.Entity
                        .AsNoTracking()
                        .Where(x => x.CodOperacaoAdubacao == entity.CodOperacaoAdubacaoInt)
                        .FirstOrDefaultAsync();
                    if (_codOperacaoAdubacao is not null) entity.CodOperacaoAdubacao = _codOperacaoAdubacao.RowId;

                    var _codProduto = await _produtoRepository.Entity
                        .AsNoTracking()
                        .Where(x => x.CodProduto == entity.CodProdutoInt)
                        .FirstOrDefaultAsync();
                    if (_codProduto is not null) entity.CodProduto = _codProduto.RowId;

                    // Each lookup is a separate query per record, so with the existence check a
                    // list of 10 records issues 50 queries.
                    var _codSafra = await _safraRepository.Entity
                        .AsNoTracking()
                        .Where(x => x.CodSafra == entity.CodSafraInt)
                        .FirstOrDefaultAsync();
                    if (_codSafra is not null) entity.CodSafra = _codSafra.RowId;

                    // The foreign keys are resolved before this branch, so the resolved values
                    // reach both the copied row and the inserted entity.
                    if (_entity is not null)
                    {
                        // Only the columns assigned here change. Every other column keeps the
                        // value read from the database and is written back as it was.
                        _entity.CodTalhao = entity.CodTalhao;
                        _entity.CodOperacaoAdubacao = entity.CodOperacaoAdubacao;
                        _entity.CodProduto = entity.CodProduto;
                        _entity.CodSafra = entity.CodSafra;
                        _entity.Referencia = entity.Referencia;
                        _entity.DatEvento = entity.DatEvento;
                        _entity.Quantidade = entity.Quantidade;
                        _entity.CodAdubacaoCorrecaoSolo = entity.CodAdubacaoCorrecaoSolo;

                        _entity.DatSincronizacao = _dataSyncronization;
                        // DatExclusao and DatAlteracao come from the incoming record, so a
                        // deletion date sent by the source is applied to the stored row.
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // Update attaches the detached instance as Modified; the write happens in
                        // the save after the loop.
                        _adubacaoCorrecaoSoloRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _adubacaoCorrecaoSoloRepository.Context.AddAsync(entity);
                    }
                }

                // All inserts and updates for this list go out in one call. If it throws, the
                // method exits before the counters below are increased.
                await _adubacaoCorrecaoSoloRepository.Context.SaveChangesAsync();
            }
        }

        // The list size is counted as processed, not the rows changed. For example, 10 incoming
        // records add 10 here whether they were inserted or updated.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += Convert.ToInt32(qtd);
        infoProgressSync.QtdItensSinc += Convert.ToInt32(qtd);
        // The second push reports the new running total, followed by the per-item dictionary.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);

    }
    /// <summary>
    /// Upserts the CAFE_PROCESSAMENTO list with no reference lookups. Only the description, the
    /// code and the three dates are copied onto an existing row.
    /// </summary>
    private async Task CafeProcessamento(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.CAFE_PROCESSAMENTO?.Count;

        infoProgressSync.ItemSinc = "CAFE_PROCESSAMENTO";

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<CafeProcessamento>? entitys = resultSynchronization?.CAFE_PROCESSAMENTO?.Adapt<ICollection<CafeProcessamento>>();

            if (entitys is not null)
            {
                foreach (var entity in entitys)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // This is one query per record, run without tracking so that Update can attach
                    // the instance it returns.
                    var _entity = await _cafeProcessamentoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    if (_entity is not null)
                    {
                        // Columns not assigned here keep their database values when Update writes
                        // the row back.
                        _entity.DscCafeProcessamento = entity.DscCafeProcessamento;
                        _entity.CodCafeProcessamento = entity.CodCafeProcessamento;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _cafeProcessamentoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _cafeProcessamentoRepository.Context.AddAsync(entity);
                    }
                }

                // There is a single save for the whole list, as in the other methods.
                await _cafeProcessamentoRepository.Context.SaveChangesAsync();
            }
        }

        // Counts the list size, or zero when the list was null, under the CAFE_PROCESSAMENTO
        // entry.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += Convert.ToInt32(qtd);
        infoProgressSync.QtdItensSinc += Convert.ToInt32(qtd);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);

    }
    /// <summary>
    /// Upserts the CAFE_SECAGEM list, following the same steps as CafeProcessamento on its own
    /// repository and columns.
    /// </summary>
    private async Task CafeSecagem(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.CAFE_SECAGEM?.Count;

        infoProgressSync.ItemSinc = "CAFE_SECAGEM";

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<CafeSecagem>? entitys = resultSynchronization?.CAFE_SECAGEM?.Adapt<ICollection<CafeSecagem>>();

            if (entitys is not null)
            {
                foreach (var entity in entitys)
                {
                    // Stamps the run's timestamp before the existence check, so inserted records
                    // carry it as well.
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _cafeSecagemRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    if (_entity is not null)
                    {
                        _entity.DscCafeSecagem = entity.DscCafeSecagem;
                        _entity.CodCafeSecagem = entity.CodCafeSecagem;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        // The detached instance is attached as Modified here and saved after the
                        // loop.
                        _cafeSecagemRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _cafeSecagemRepository.Context.AddAsync(entity);
                    }
                }

                await _cafeSecagemRepository.Context.SaveChangesAsync();
            }
        }

        // A null list adds zero here because Convert.ToInt32 maps the boxed null to 0.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += Convert.ToInt32(qtd);
        infoProgressSync.QtdItensSinc += Convert.ToInt32(qtd);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
    /// <summary>
    /// Upserts the COLHEITA list, resolving three codes per record, so each record costs four
    /// queries before it is updated or added.
    /// </summary>
    private async Task Colheita(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.COLHEITA?.Count;

        infoProgressSync.ItemSinc = "COLHEITA";

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<Colheita>? entitys = resultSynchronization?.COLHEITA?.Adapt<ICollection<Colheita>>();

            if (entitys is not null)
            {
                foreach (var entity in entitys)
                {

                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _colheitaRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Maps the incoming talhão code to that row's RowId; when there is no match
                    // the mapped CodTalhao value is left in place.
                    var _codTalhao = await _talhaoRepository.Entity
                        .AsNoTracking()
                        .Where(x => x.CodTalhao == entity.CodTalhaoInt)
                        .FirstOrDefaultAsync();
                    if (_codTalhao is not null) entity.CodTalhao = _codTalhao.RowId;

                    // Resolves CodTipoColheitaInt to the harvest-type row's RowId, following the
                    // same keep-on-miss rule.
                    var _codTipoColheita = await _tipoColheitaRepository.Entity
                        .AsNoTracking()
                        .Where(x => x.CodTipoColheita == entity.CodTipoColheitaInt)
                        .FirstOrDefaultAsync();
                    if (_codTipoColheita is not null) entity.CodTipoColheita = _codTipoColheita.RowId;

                    var _codSafra = await _safraRepository.Entity
                        .AsNoTracking()
                        .Where(x => x.CodSafra == entity.CodSafraInt)
                        .FirstOrDefaultAsync();
                    if (_codSafra is not null) entity.CodSafra = _codSafra.RowId;

                    // Foreign keys were resolved above, so the copy below carries the resolved
                    // RowIds whenever lookups matched.
                    if (_entity is not null)
                    {
                        _entity.CodTalhao = entity.CodTalhao;
                        _entity.CodTipoColheita = entity.CodTipoColheita;
                        _entity.Referencia = entity.Referencia;
                        // The area, service, volume, day and litre figures are overwritten with
                        // the incoming values, not added to the stored ones.
                        _entity.AreaColhida = entity.AreaColhida;
                        _entity.NuServico = entity.NuServico;
                        _entity.VolColhido = entity.VolColhido;
                        _entity.NuDias = entity.NuDias;
                        _entity.LitrosColhido = entity.LitrosColhido;
                        _entity.CodSafra = entity.CodSafra;
                        _entity.CodColheita = entity.CodColheita;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _colheitaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _colheitaRepository.Context.AddAsync(entity);
                    }
                }

                // One save covers every insert and update gathered in the loop.
                await _colheitaRepository.Context.SaveChangesAsync();
            }
        }

        // The processed count equals the incoming list size, independent of how many rows matched
        // existing records.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += Convert.ToInt32(qtd);
        infoProgressSync.QtdItensSinc += Convert.ToInt32(qtd);
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
