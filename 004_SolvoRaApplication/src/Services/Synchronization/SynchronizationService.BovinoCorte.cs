/*
 * Imports four kinds of mobile records (CORTE_MOTIVO_MOVIMENTACAO,
 * CORTE_MOV_ANIMAL_SERVICO_MOTIVO, CORTE_MOV_ANIMAL_SERVICO and CORTE_PESAGEM) from a
 * ResultSynchronizationDto into the server database as upserts. Each method follows the same path.
 * It announces the item over the SignalR hub, maps the DTO list to domain entities with Mapster
 * and stamps each entity with _dataSyncronization. It then swaps integer codes sent by the mobile
 * for the RowId of the matching server row, updates the row with the same RowId or adds a new one,
 * and saves once per list. Afterwards the list size is added to the shared per-item dictionary and
 * to the running total, and both are pushed to every connected client. Reference lookups query the
 * database, so a list that points at another list's table finds only rows already saved, and the
 * referenced lists must be imported first.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Domain.Entities;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using Mapster;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Threading.Tasks;
using ProdutivoBovinoCorte = SolvoRa.Domain.Entities.ProdutivoBovinoCorte;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService
{
    #region corte
    /// <summary>
    /// Upserts CORTE_MOTIVO_MOVIMENTACAO rows and resolves their link to the CorteTipoMovimentacao
    /// table. Updates and inserts share one SaveChangesAsync at the end, so all rows of the list
    /// are written together.
    /// </summary>
    private async Task CorteMotivoMovimentacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // qtd is null when the DTO or its list is null. The lifted comparison qtd > 0 is then
        // false, and qtd ?? 0 below adds nothing, so an absent list still reports progress with
        // zero items.
        var qtd = resultSynchronization?.CORTE_MOTIVO_MOVIMENTACAO?.Count;

        //chama a classe de progresso de itens e sinc
        infoProgressSync.ItemSinc = "CORTE_MOTIVO_MOVIMENTACAO";
        // Sent before any database work, so clients see which item is being processed even when it
        // turns out to be empty.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.CORTE_MOTIVO_MOVIMENTACAO?.Adapt<ICollection<Domain.Entities.ProdutivoBovinoCorte.CorteMotivoMovimentacao>>();

            if (entities != null)
            {

                foreach (var entity in entities)
                {
                    // Stamped before the update-or-insert branch, so a newly added entity carries
                    // the same synchronization time that updated rows receive below.
                    entity.DatSincronizacao = _dataSyncronization;

                    //verificar consistência no banco destino
                    var _entity = await _corteMotivoMovimentacaoRepository
                    .Entity
                    .AsNoTracking()
                    .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    
                    //buscar referencia pelo codigo vindo do mobile para obter o rowid correto de referência
                    var _entityReferencia_1 = await _corteTipoMovimentacaoRepository
                    .Entity
                    .AsNoTracking()
                    .FirstOrDefaultAsync(x => x.CodCorteTipoMovimentacao == entity.CodCorteTipoMovimentacaoInt);

                    // The mobile sends the referenced code in CodCorteTipoMovimentacaoInt, and the
                    // RowId of the matching server row replaces the foreign key. For example, a
                    // code of 3 becomes the RowId of the row whose CodCorteTipoMovimentacao is 3.
                    // With no match, the field keeps the value Adapt produced. The query reads
                    // only the database, so rows added earlier in this loop but not yet saved are
                    // not found.
                    if (_entityReferencia_1 != null) entity.CodCorteTipoMovimentacao = _entityReferencia_1.RowId;


                    // An existing row is updated field by field rather than replaced by the
                    // incoming entity, so columns not copied here keep their stored values.
                    if (_entity != null)
                    {
                        _entity.DscMotivo = entity.DscMotivo;
                        _entity.CodCorteTipoMovimentacao = entity.CodCorteTipoMovimentacao;
                        _entity.CodCorteMotivoMovimentacao = entity.CodCorteMotivoMovimentacao;

                        // DatSincronizacao always gets this run's time, while DatExclusao and
                        // DatAlteracao are taken from the incoming record as they are, including
                        // null.
                        _entity.DatSincronizacao  = _dataSyncronization;
                        _entity.DatExclusao       = entity.DatExclusao;
                        _entity.DatAlteracao      = entity.DatAlteracao;
                        // _entity was read with AsNoTracking, so Update is what attaches it.
                        // Update marks the entity as modified, and the whole row is written on
                        // save.
                        _corteMotivoMovimentacaoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // No row with this RowId exists, so the mapped entity is inserted with the
                        // RowId it arrived with.
                        await _corteMotivoMovimentacaoRepository.Context.AddAsync(entity);
                    }
                }

                // One save per list. If it throws, none of this list's changes are committed and
                // the progress counters below are never reached.
                await _corteMotivoMovimentacaoRepository.Context.SaveChangesAsync();
            }
        }
        
        // Adds the full list size, not only the rows that found references. For example, a list of
        // 5 records raises both QuantidadeProcessada for this item and QtdItensSinc by 5. The
        // dictionary is indexed by ItemSinc, so it must already hold an entry for this name.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        // Sends the updated totals to all clients, first the overall progress and then the
        // per-item dictionary.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts CORTE_MOV_ANIMAL_SERVICO_MOTIVO rows, which reference both CorteMovAnimalServico and
    /// CorteMotivoMovimentacao. Those lists need to be saved earlier in the run for the RowId
    /// lookups below to find newly synchronized rows.
    /// </summary>
    private async Task CorteMovAnimalServicoMotivo(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.CORTE_MOV_ANIMAL_SERVICO_MOTIVO?.Count;

        //chama a classe de progresso de itens e sinc
        infoProgressSync.ItemSinc = "CORTE_MOV_ANIMAL_SERVICO_MOTIVO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.CORTE_MOV_ANIMAL_SERVICO_MOTIVO?.Adapt<ICollection<Domain.Entities.ProdutivoBovinoCorte.CorteMovAnimalServicoMotivo>>();

            if (entities != null)
            {

                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    //verificar consistência no banco destino
                    var _entity = await _corteMovAnimalServicoMotivoRepository
                    .Entity
                    .AsNoTracking()
                    .FirstOrDefaultAsync(x => x.RowId == entity.RowId);


                    //buscar referencia pelo codigo vindo do mobile para obter o rowid correto de referência
                    var _entityReferencia_1 = await _corteMovAnimalServicoRepository
                    .Entity
                    .AsNoTracking()
                    .FirstOrDefaultAsync(x => x.CodCorteMovAnimalServico == entity.CodCorteMovAnimalServicoInt);

                    // Uses the same code-to-RowId swap as the other methods. Each reference is
                    // resolved on its own, so one can match while the other keeps its mapped
                    // value.
                    if (_entityReferencia_1 != null) entity.CodCorteMovAnimalServico = _entityReferencia_1.RowId;

                    var _entityReferencia_2 = await _corteMotivoMovimentacaoRepository
                    .Entity
                    .AsNoTracking()
                    .FirstOrDefaultAsync(x => x.CodCorteMotivoMovimentacao == entity.CodCorteMotivoMovimentacaoInt);

                    if (_entityReferencia_2 != null) entity.CodCorteMotivoMovimentacao = _entityReferencia_2.RowId;


                    // Both resolved foreign keys and the record's own code overwrite the stored
                    // values, so the latest synchronized record for this RowId wins.
                    if (_entity != null)
                    {
                        _entity.CodCorteMovAnimalServico = entity.CodCorteMovAnimalServico;
                        _entity.CodCorteMotivoMovimentacao = entity.CodCorteMotivoMovimentacao;
                        _entity.CodCorteMovAnimalServicoMotivo = entity.CodCorteMovAnimalServicoMotivo;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;

                        _corteMovAnimalServicoMotivoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _corteMovAnimalServicoMotivoRepository.Context.AddAsync(entity);
                    }
                }

                // Saves through this repository's context. The lookups above used the other
                // repositories only for reading.
                await _corteMovAnimalServicoMotivoRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts CORTE_MOV_ANIMAL_SERVICO rows and resolves their links to CorteAnimalServico and
    /// CorteTipoMovimentacao. Its saved rows are what CorteMovAnimalServicoMotivo looks up by
    /// CodCorteMovAnimalServico.
    /// </summary>
    private async Task CorteMovAnimalServico(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.CORTE_MOV_ANIMAL_SERVICO?.Count;

        //chama a classe de progresso de itens e sinc
        infoProgressSync.ItemSinc = "CORTE_MOV_ANIMAL_SERVICO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.CORTE_MOV_ANIMAL_SERVICO?.Adapt<ICollection<Domain.Entities.ProdutivoBovinoCorte.CorteMovAnimalServico>>();

            if (entities != null)
            {

                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    //verificar consistência no banco destino
                    var _entity = await _corteMovAnimalServicoRepository
                    .Entity
                    .AsNoTracking()
                    .FirstOrDefaultAsync(x => x.RowId == entity.RowId);


                    //buscar referencia pelo codigo vindo do mobile para obter o rowid correto de referência
                    var _entityReferencia_1 = await _corteAnimalServicoRepository
                    .Entity
                    .AsNoTracking()
                    .FirstOrDefaultAsync(x => x.CodCorteAnimalServico == entity.CodCorteAnimalServicoInt);

                    // CodCorteAnimalServicoInt carries the mobile code; a match swaps in the
                    // server RowId, and no match leaves the mapped value in place.
                    if (_entityReferencia_1 != null) entity.CodCorteAnimalServico = _entityReferencia_1.RowId;

                    var _entityReferencia_2 = await _corteTipoMovimentacaoRepository
                    .Entity
                    .AsNoTracking()
                    .FirstOrDefaultAsync(x => x.CodCorteTipoMovimentacao == entity.CodCorteTipoMovimentacaoInt);

                    if (_entityReferencia_2 != null) entity.CodCorteTipoMovimentacao = _entityReferencia_2.RowId;

                    if (_entity != null)
                    {
                        _entity.CodCorteAnimalServico = entity.CodCorteAnimalServico;
                        _entity.CodCorteTipoMovimentacao = entity.CodCorteTipoMovimentacao;
                        // Apart from the keys and the synchronization dates, DatMovimentacao is
                        // the only value copied on update.
                        _entity.DatMovimentacao = entity.DatMovimentacao;
                        _entity.CodCorteMovAnimalServico = entity.CodCorteMovAnimalServico;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _corteMovAnimalServicoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _corteMovAnimalServicoRepository.Context.AddAsync(entity);
                    }
                }

                // Inserts and updates from the loop are committed here in one call.
                await _corteMovAnimalServicoRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts CORTE_PESAGEM rows and resolves their links to CorteLote and CorteAnimalCategoria
    /// before the update-or-insert step.
    /// </summary>
    private async Task CortePesagem(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.CORTE_PESAGEM?.Count;

        //chama a classe de progresso de itens e sinc
        infoProgressSync.ItemSinc = "CORTE_PESAGEM";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.CORTE_PESAGEM?.Adapt<ICollection<Domain.Entities.ProdutivoBovinoCorte.CortePesagem>>();

            if (entities != null)
            {

                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    //verificar consistência no banco destino
                    var _entity = await _cortePesagemRepository
                    .Entity
                    .AsNoTracking()
                    .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    

                    //buscar referencia pelo codigo vindo do mobile para obter o rowid correto de referência
                    var _entityReferencia_1 = await _corteLoteRepository
                    .Entity
                    .AsNoTracking()
                    .FirstOrDefaultAsync(x => x.CodCorteLote == entity.CodCorteLoteInt);

                    // Resolved by the lote code sent in CodCorteLoteInt. If no CorteLote row has
                    // that code, the foreign key keeps the mapped value.
                    if (_entityReferencia_1 != null) entity.CodCorteLote = _entityReferencia_1.RowId;

                    var _entityReferencia_2 = await _corteAnimalCategoriaRepository
                    .Entity
                    .AsNoTracking()
                    .FirstOrDefaultAsync(x => x.CodCorteAnimalCategoria == entity.CodCorteAnimalCategoriaInt);

                    // Resolved the same way from CodCorteAnimalCategoriaInt, independently of the
                    // lote lookup.
                    if (_entityReferencia_2 != null) entity.CodCorteAnimalCategoria = _entityReferencia_2.RowId;

                    if (_entity != null)
                    {
                        _entity.CodCorteLote = entity.CodCorteLote;
                        _entity.CodCorteAnimalCategoria = entity.CodCorteAnimalCategoria;
                        // DatPesagem and NuPesoAtual overwrite the stored values, so a later
                        // synchronization of the same RowId replaces the earlier weight.
                        _entity.DatPesagem = entity.DatPesagem;
                        _entity.NuPesoAtual = entity.NuPesoAtual;
                        _entity.CodCortePesagem = entity.CodCortePesagem;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _cortePesagemRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _cortePesagemRepository.Context.AddAsync(entity);
                    }
                }

                // All weighing rows of this list are saved together.
                await _cortePesagemRepository.Context.SaveChangesAsync();
            }
        }

        // Counted the same way as the other lists. Progress is sent even when CORTE_PESAGEM is
        // null or empty, adding 0 to both totals.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
    #endregion
}
