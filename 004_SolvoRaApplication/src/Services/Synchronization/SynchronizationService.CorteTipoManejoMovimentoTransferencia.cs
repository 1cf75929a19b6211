/*
 * Imports four kinds of records from a synchronization result into the database, one method per
 * kind: handling types, movement-kind types, movement types and lot transfers. Each method names
 * its item in infoProgressSync and pushes progress to every connected SignalR client. It then maps
 * the received DTO list to entities with Mapster and upserts them one by one: a row with the same
 * RowId is read without tracking and then has its fields overwritten, or else the mapped entity is
 * added. Integer codes sent by the source are turned into RowId foreign keys by querying the
 * related tables. Finally the received count is added to the per-item entry and to the running
 * total, and both are broadcast again.
 */
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : Interfaces.Services.ISynchronizationService
{
    /// <summary>
    /// Upserts handling types in two passes, roots first and then children, so that a child can
    /// find its parent's RowId in the database.
    /// </summary>
    private async Task CorteTipoManejo(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter? twLog)
    {
        // qtd is null when the result or its list is null. The lifted comparison null > 0 is
        // false, so the import is skipped, and the qtd ?? 0 below adds zero.
        var qtd = resultSynchronization?.CORTE_TIPO_MANEJO?.Count;

        // The same key is used at the end to index infoSynchronizationDictionary, so that
        // dictionary needs an entry named exactly like this.
        infoProgressSync.ItemSinc = "CORTE_TIPO_MANEJO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var dataMapster = resultSynchronization?.CORTE_TIPO_MANEJO?.Adapt<ICollection<CorteTipoManejo>>();

            if (dataMapster != null)
            {
                // A parent code of null or 0 both mean no parent. For example, an item with
                // CodCorteTipoManejoPaiInt 0 goes into the first pass, and one with 7 goes into
                // the second.
                var itensSemPai = dataMapster?.Where(x => x.CodCorteTipoManejoPaiInt == null || x.CodCorteTipoManejoPaiInt == 0).ToList();
                var itensComPai = dataMapster?.Where(x => x.CodCorteTipoManejoPaiInt != null && x.CodCorteTipoManejoPaiInt != 0).ToList();

                //Segregação dos itens em "com pai" e "sem pai", para que os itens que tem pai, seja inserido depois
                // dos itens que não tem pai, assim evitando o erro de tentar inserir um registro que tem um pai que nao existe.
                foreach (var entity in itensSemPai)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // The row comes back detached because of AsNoTracking. Update attaches it as
                    // modified, so every mapped column is written, not only the fields copied
                    // below.
                    var item = await _corteTipoManejoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    if (item is null)
                    {
                        // New roots are added exactly as Mapster produced them. Unlike the else
                        // branch, their parent link is not explicitly cleared.
                        await _corteTipoManejoRepository.Context.AddAsync(entity);
                    }
                    else
                    {
                        // Root items always have their parent link cleared, even if a parent was
                        // stored before. As in the child branch, DatExclusao and DatAlteracao are
                        // copied here.
                        item.CodCorteTipoManejoPai = null;
                        item.CodCorteTipoManejo = entity.CodCorteTipoManejo;
                        item.NmTpManejo = entity.NmTpManejo;
                        item.DatSincronizacao = _dataSyncronization;
                        item.DatExclusao = entity.DatExclusao;
                        item.DatAlteracao = entity.DatAlteracao;
                        _corteTipoManejoRepository.Context.Update(item);
                    }
                }


                // Saving here commits the roots before the second pass. The parent lookup there
                // queries the database, not the change tracker, so unsaved roots would not be
                // found.
                await _corteTipoManejoRepository.Context.SaveChangesAsync();


                foreach (var entity in itensComPai)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _corteTipoManejoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    // The parent is matched by its integer code, not by RowId. For example, a
                    // child with CodCorteTipoManejoPaiInt 5 and a stored row with
                    // CodCorteTipoManejo 5 and RowId R ends up with CodCorteTipoManejoPai = R.
                    // Only rows already saved are found, so a parent added earlier in this same
                    // loop is not visible yet.
                    var itemPai = await _corteTipoManejoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCorteTipoManejo == entity.CodCorteTipoManejoPaiInt);

                    // When no parent matches, CodCorteTipoManejoPai keeps whatever value the
                    // mapping gave it.
                    if (itemPai != null)
                    {
                        entity.CodCorteTipoManejoPai = itemPai.RowId;
                    }

                    if (_entity is not null)
                    {
                        // The resolved parent RowId from the entity is copied onto the stored row,
                        // replacing its previous link.
                        _entity.CodCorteTipoManejoPai = entity.CodCorteTipoManejoPai;
                        _entity.CodCorteTipoManejo = entity.CodCorteTipoManejo;
                        _entity.NmTpManejo = entity.NmTpManejo;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _corteTipoManejoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _corteTipoManejoRepository.Context.AddAsync(entity);
                    }
                }

                // All children are saved in one batch, so a failure here rolls back none of the
                // roots saved above.
                await _corteTipoManejoRepository.Context.SaveChangesAsync();


            }

        }
        // qtd counts the items received, not the rows inserted or updated, and it adds zero when
        // nothing was received.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        // Two broadcasts are sent: one with the running totals and one with the per-item
        // breakdown.
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts movement-kind types in one pass. These types have no references to resolve, so a
    /// single save at the end is enough.
    /// </summary>
    private async Task CorteTipoMovimentacao(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter? twLog)
    {
        // A null result or list gives null here, and the import block is then skipped.
        var qtd = resultSynchronization?.CORTE_TIPO_MOVIMENTACAO?.Count;

        infoProgressSync.ItemSinc = "CORTE_TIPO_MOVIMENTACAO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var dataMapster = resultSynchronization?.CORTE_TIPO_MOVIMENTACAO?.Adapt<ICollection<CorteTipoMovimentacao>>();
            if (dataMapster != null)
            {
                foreach (var entity in dataMapster)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // Existing rows are matched by RowId only. Two items with the same RowId in
                    // one batch would both be missing from the database and both be added.
                    var item = await _corteTipoMovimentacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    if (item is not null)
                    {
                        item.NmCorteTipoMovimentacao = entity.NmCorteTipoMovimentacao;
                        item.CodCorteTipoMovimentacao = entity.CodCorteTipoMovimentacao;
                        item.DatSincronizacao = _dataSyncronization;
                        item.DatExclusao = entity.DatExclusao;
                        item.DatAlteracao = entity.DatAlteracao;
                        _corteTipoMovimentacaoRepository.Context.Update(item);
                    }
                    else
                    {
                        // The mapped entity is inserted as it is. DatSincronizacao was already set
                        // above for both branches.
                        await _corteTipoMovimentacaoRepository.Context.AddAsync(entity);
                    }
                }

                await _corteTipoMovimentacaoRepository.Context.SaveChangesAsync();
            }
        }
        // The received count is recorded even when the mapped collection came back null.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts movement types with the same single-pass pattern. Tipo is one more field copied on
    /// update.
    /// </summary>
    private async Task CorteTipoMovimento(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter? twLog)
    {
        // A null result or list gives null here, and the import block is then skipped.
        var qtd = resultSynchronization?.CORTE_TIPO_MOVIMENTO?.Count;

        infoProgressSync.ItemSinc = "CORTE_TIPO_MOVIMENTO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var dataMapster = resultSynchronization?.CORTE_TIPO_MOVIMENTO?.Adapt<ICollection<CorteTipoMovimento>>();
            if (dataMapster != null)
            {
                foreach (var entity in dataMapster)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // The detached copy found by RowId is the one updated, not the freshly mapped
                    // entity.
                    var item = await _corteTipoMovimentoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    if (item is not null)
                    {
                        item.Tipo = entity.Tipo;
                        item.NmCorteTipoMovimento = entity.NmCorteTipoMovimento;
                        item.CodCorteTipoMovimento = entity.CodCorteTipoMovimento;
                        item.DatSincronizacao = _dataSyncronization;
                        item.DatExclusao = entity.DatExclusao;
                        item.DatAlteracao = entity.DatAlteracao;
                        _corteTipoMovimentoRepository.Context.Update(item);
                    }
                    else
                    {
                        await _corteTipoMovimentoRepository.Context.AddAsync(entity);
                    }
                }

                await _corteTipoMovimentoRepository.Context.SaveChangesAsync();
            }
        }
        // The received count is added to the per-item entry and the total, then both are
        // broadcast.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts lot transfers. Before the upsert, each of the four integer references (origin and
    /// destination lot, origin and destination category) is resolved to the RowId of the matching
    /// stored row.
    /// </summary>
    private async Task CorteTransferencia(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter? twLog)
    {
        // A null result or list gives null here, and the import block is then skipped.
        var qtd = resultSynchronization?.CORTE_TRANSFERENCIA?.Count;

        infoProgressSync.ItemSinc = "CORTE_TRANSFERENCIA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var dataMapster = resultSynchronization?.CORTE_TRANSFERENCIA?.Adapt<ICollection<CorteTransferencia>>();

            if (dataMapster != null)
            {
                foreach (var entity in dataMapster)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // The existing transfer is looked up before the references are resolved. The
                    // copy step below uses the resolved values from entity, so this order does not
                    // affect the result.
                    var _entity = await _corteTransferenciaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // The lot is matched by CodCorteLote against the source's integer code. If
                    // none matches, CodLoteOrigem keeps its mapped value.
                    var lote = await _corteLoteRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCorteLote == entity.CodLoteOrigemInt);
                    if (lote != null)
                    {
                        entity.CodLoteOrigem = lote.RowId;
                    }
                    // The lote variable is reused for the destination lookup. Its earlier result
                    // has already been copied into entity.
                    lote = await _corteLoteRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCorteLote == entity.CodLoteDestinoInt);
                    if (lote != null)
                    {
                        entity.CodLoteDestino = lote.RowId;
                    }

                    // Categories resolve the same way, by CodCorteAnimalCategoria, and any missing
                    // match leaves the mapped key in place.
                    var animalCategoria = await _corteAnimalCategoriaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCorteAnimalCategoria == entity.CodCatLoteOrigemInt);
                    if (animalCategoria != null)
                    {
                        entity.CodCatLoteOrigem = animalCategoria.RowId;
                    }
                    animalCategoria = await _corteAnimalCategoriaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCorteAnimalCategoria == entity.CodCatLoteDestinoInt);
                    if (animalCategoria != null)
                    {
                        entity.CodCatLoteDestino = animalCategoria.RowId;
                    }

                    // Every field, including the four resolved keys, is copied onto the stored
                    // row, so a reference that failed to resolve overwrites the stored key with
                    // the mapped one.
                    if (_entity is not null)
                    {
                        _entity.CodLoteDestino = entity.CodLoteDestino;
                        _entity.CodLoteOrigem = entity.CodLoteOrigem;
                        _entity.CodCatLoteDestino = entity.CodCatLoteDestino;
                        _entity.CodCatLoteOrigem = entity.CodCatLoteOrigem;
                        _entity.NuQtdTransferida = entity.NuQtdTransferida;
                        _entity.DatTransferencia = entity.DatTransferencia;
                        _entity.CodCorteTransferencia = entity.CodCorteTransferencia;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _corteTransferenciaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _corteTransferenciaRepository.Context.AddAsync(entity);
                    }
                }

                // One save covers all transfers of this batch.
                await _corteTransferenciaRepository.Context.SaveChangesAsync();
            }
        }
        // The received count is added to the per-item entry and the total, then both are
        // broadcast.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

}
