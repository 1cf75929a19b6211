/*
 * Imports four synchronized lists (adubação operations, poda, pós-colheita, praga/doença) into the
 * database as an upsert keyed on RowId, and reports progress to every connected SignalR client
 * before and after each list. Each method first maps the incoming DTO list to entities with
 * Mapster and stamps each entity with the service's shared sync date. It then loads any stored row
 * with the same RowId without tracking and, for the last three lists, swaps integer source codes
 * for the RowIds of related lookup rows. Finally it either copies fields onto the stored row and
 * calls Update, or adds the new entity, saving once per list. The shared InfoProgressSync and
 * InfoSynchronizationDictionary counters grow by the incoming count.
 */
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
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
   /// <summary>
   /// Upserts adubação operations; unlike the other three methods it resolves no related codes and
   /// copies only name, code and the three dates.
   /// </summary>
   private async Task OperacaoAdubacao(ResultSynchronizationDto resultSynchronization,
       InfoProgressSync infoProgressSync,
       InfoSynchronizationDictionary infoSynchronizationDictionary,
       StreamWriter twLog)
   {
       // qtd is a nullable int: it is null when the result or its list is null, and then qtd > 0
       // is false and qtd ?? 0 adds zero to the counters.
       var qtd = resultSynchronization?.OPERACAO_ADUBACAO?.Count;
       // ItemSinc names the list being processed for the first broadcast and is also the key read
       // from the dictionary when the counters are updated.
       infoProgressSync.ItemSinc = "OPERACAO_ADUBACAO";
       await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
       #region OPERACAO_ADUBACAO
       if (qtd > 0)
       {
           // Each DTO becomes a new entity; its RowId, carried over by the mapping, is what
           // decides between update and insert below.
           var entities = resultSynchronization?.OPERACAO_ADUBACAO?.Adapt<ICollection<OperacaoAdubacao>>();
           if (entities != null)
           {
               foreach (OperacaoAdubacao entity in entities)
               {
                   // Stamped before the branch so an inserted entity carries the same sync date
                   // that the update branch writes onto stored rows.
                   entity.DatSincronizacao = _dataSyncronization;
                   // The database is queried once per item, so rows added earlier in this loop are
                   // still unsaved and not found; two incoming items with the same RowId both go
                   // to AddAsync. The row is loaded untracked, so the Update call below is what
                   // attaches it and marks its columns modified.
                   var _entity = await _operacaoAdubacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                   if (_entity != null)
                   {
                       // Only these fields come from the incoming record; every other column keeps
                       // the value loaded from the database when Update writes the row back.
                       _entity.NmOperacaoAdubacao = entity.NmOperacaoAdubacao;
                       _entity.CodOperacaoAdubacao = entity.CodOperacaoAdubacao;
                       _entity.DatSincronizacao = _dataSyncronization;
                       // DatExclusao is copied as received, so a removal from the source arrives
                       // as a date on the row rather than as a delete.
                       _entity.DatExclusao = entity.DatExclusao;
                       _entity.DatAlteracao = entity.DatAlteracao;
                       _operacaoAdubacaoRepository.Context.Update(_entity);
                   }
                   else await _operacaoAdubacaoRepository.Context.AddAsync(entity);

               }
               // All adds and updates for the list go out in this one call; if it throws, the
               // exception leaves the method before the counters and final broadcasts below.
               await _operacaoAdubacaoRepository.Context.SaveChangesAsync();
           }
       }
       #endregion

       // Counters grow by the number of records received, not by rows changed; a list of 3 adds 3
       // whether each was inserted or updated.
       infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
       infoProgressSync.QtdItensSinc += qtd ?? 0;
       await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
       // A second broadcast sends the per-list totals after the overall progress.
       await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
   }

   /// <summary>
   /// Same upsert as the adubação method, but four integer codes on each record are first turned
   /// into RowIds of finalidade, talhão, safra and tipo lookup rows.
   /// </summary>
   private async Task Poda(ResultSynchronizationDto resultSynchronization,
       InfoProgressSync infoProgressSync,
       InfoSynchronizationDictionary infoSynchronizationDictionary,
       StreamWriter twLog)
   {
       var qtd = resultSynchronization?.PODA?.Count;
       infoProgressSync.ItemSinc = "PODA";
       await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
       #region PODA
       if (qtd > 0)
       {
           var entities = resultSynchronization?.PODA?.Adapt<ICollection<Poda>>();
           if (entities != null)
           {
               foreach (Poda entity in entities)
               {
                   entity.DatSincronizacao = _dataSyncronization;
                   var _entity = await _podaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                   #region FinalidadePoda
                   // CodFinalidadePodaInt holds the source's numeric code; e.g. 7 matches the
                   // lookup row whose CodFinalidadePoda is 7, and that row's RowId replaces
                   // entity.CodFinalidadePoda. With no match the field keeps whatever the mapping
                   // set.
                   var finalidadePoda = await _finalidadePodaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFinalidadePoda == entity.CodFinalidadePodaInt);
                   if (finalidadePoda != null) entity.CodFinalidadePoda = finalidadePoda.RowId;
                   #endregion
                   #region Talhao
                   // Talhão and safra are resolved the same way, by their numeric codes, in each
                   // of the last three methods.
                   var talhao = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                   if (talhao != null) entity.CodTalhao = talhao.RowId;
                   #endregion 
                   #region Safra
                   var safra = await _safraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                   if (safra != null) entity.CodSafra = safra.RowId;
                   #endregion
                   #region TipoPoda
                   var tipoPoda = await _tipoPodaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoPoda == entity.CodTipoPodaInt);
                   if (tipoPoda != null) entity.CodTipoPoda = tipoPoda.RowId;
                   #endregion
                   // The lookups run before this branch so both the copied fields and the inserted
                   // entity carry resolved RowIds.
                   if (_entity != null)
                   {
                       // The four resolved keys are copied first, followed by the record's own
                       // data.
                       _entity.CodTalhao = entity.CodTalhao;
                       _entity.CodTipoPoda = entity.CodTipoPoda;
                       _entity.CodFinalidadePoda = entity.CodFinalidadePoda;
                       _entity.CodSafra = entity.CodSafra;
                       _entity.Referencia = entity.Referencia;
                       _entity.DatEvento = entity.DatEvento;
                       _entity.TipoMdo = entity.TipoMdo;
                       _entity.DscFinalidadePoda = entity.DscFinalidadePoda;
                       _entity.Area = entity.Area;
                       _entity.Qtd = entity.Qtd;
                       // CodPoda, the record's own code from the source, is overwritten too, so it
                       // follows the incoming value on every sync.
                       _entity.CodPoda = entity.CodPoda;
                       _entity.DatSincronizacao = _dataSyncronization;
                       _entity.DatExclusao = entity.DatExclusao;
                       _entity.DatAlteracao = entity.DatAlteracao;
                       _podaRepository.Context.Update(_entity);
                   }
                   else await _podaRepository.Context.AddAsync(entity);
               }
               // One save for the whole poda list, after every item has been resolved and queued.
               await _podaRepository.Context.SaveChangesAsync();
           }
       }
       #endregion

       // Same counter rule: the received count is added, 0 when the list is null.
       infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
       infoProgressSync.QtdItensSinc += qtd ?? 0;
       await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
       await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
   }

   /// <summary>
   /// Upserts pós-colheita records, resolving five codes: talhão, safra, tipo, processamento and
   /// secagem.
   /// </summary>
   private async Task PosColheita(ResultSynchronizationDto resultSynchronization,
       InfoProgressSync infoProgressSync,
       InfoSynchronizationDictionary infoSynchronizationDictionary,
       StreamWriter twLog)
   {
       var qtd = resultSynchronization?.POS_COLHEITA?.Count;
       infoProgressSync.ItemSinc = "POS_COLHEITA";
       await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
       #region POS_COLHEITA
       if (qtd > 0)
       {
           var entities = resultSynchronization?.POS_COLHEITA?.Adapt<ICollection<PosColheita>>();
           if (entities != null)
           {
               foreach (PosColheita entity in entities)
               {
                   entity.DatSincronizacao = _dataSyncronization;
                   var _entity = await _posColheitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                   #region Talhao
                   // A talhão code with no matching row leaves CodTalhao as mapped, and that value
                   // is what gets stored.
                   var talhao = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                   if (talhao != null) entity.CodTalhao = talhao.RowId;
                   #endregion 
                   #region Safra
                   var safra = await _safraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                   if (safra != null) entity.CodSafra = safra.RowId;
                   #endregion
                   #region TipoPosColheita
                   // Processamento and secagem below follow the same pattern: match the numeric
                   // code, take the RowId.
                   var tipoPosColheita = await _tipoPosColheitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoPosColheita == entity.CodTipoPosColheitaInt);
                   if (tipoPosColheita != null) entity.CodTipoPosColheita = tipoPosColheita.RowId;
                   #endregion
                   #region CafeProcessamento
                   var cafeProcessamento = await _cafeProcessamentoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCafeProcessamento == entity.CodCafeProcessamentoInt);
                   if (cafeProcessamento != null) entity.CodCafeProcessamento = cafeProcessamento.RowId;
                   #endregion
                   #region CafeSecagem
                   var cafeSecagem = await _cafeSecagemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCafeSecagem == entity.CodCafeSecagemInt);
                   if (cafeSecagem != null) entity.CodCafeSecagem = cafeSecagem.RowId;
                   #endregion
                   // The update branch copies the resolved keys and the harvest quantities onto
                   // the stored row.
                   if (_entity != null)
                   {
                       _entity.CodTipoPosColheita = entity.CodTipoPosColheita;
                       _entity.CodCafeProcessamento = entity.CodCafeProcessamento;
                       _entity.CodCafeSecagem = entity.CodCafeSecagem;
                       _entity.CodTalhao = entity.CodTalhao;
                       _entity.Referencia = entity.Referencia;
                       // AreaColhida, VolColhido, NuDias and the other numeric fields are copied
                       // as received, with no checks on range or sign.
                       _entity.AreaColhida = entity.AreaColhida;
                       _entity.NuServico = entity.NuServico;
                       _entity.VolColhido = entity.VolColhido;
                       _entity.NuDias = entity.NuDias;
                       _entity.NuLtColServ = entity.NuLtColServ;
                       _entity.CodSafra = entity.CodSafra;
                       _entity.CodPosColheita = entity.CodPosColheita;
                       _entity.DatSincronizacao = _dataSyncronization;
                       _entity.DatExclusao = entity.DatExclusao;
                       _entity.DatAlteracao = entity.DatAlteracao;
                       _posColheitaRepository.Context.Update(_entity);
                   }
                   else await _posColheitaRepository.Context.AddAsync(entity);

               }
               // Saved once, after all pós-colheita items are queued.
               await _posColheitaRepository.Context.SaveChangesAsync();
           }
       }
       #endregion

       // The counter step and the two broadcasts match the other three methods.
       infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
       infoProgressSync.QtdItensSinc += qtd ?? 0;
       await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
       await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
   }

   /// <summary>
   /// Upserts praga/doença records, resolving talhão, produto and safra codes before the
   /// update-or-insert step.
   /// </summary>
   private async Task PragaDoenca(ResultSynchronizationDto resultSynchronization,
       InfoProgressSync infoProgressSync,
       InfoSynchronizationDictionary infoSynchronizationDictionary,
       StreamWriter twLog)
   {
       var qtd = resultSynchronization?.PRAGA_DOENCA?.Count;
       infoProgressSync.ItemSinc = "PRAGA_DOENCA";
       await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
       #region PRAGA_DOENCA
       if (qtd > 0)
       {
           var entities = resultSynchronization?.PRAGA_DOENCA?.Adapt<ICollection<PragaDoenca>>();
           if (entities != null)
           {
               foreach (PragaDoenca entity in entities)
               {
                   entity.DatSincronizacao = _dataSyncronization;
                   // The stored row is looked up before the code lookups; the order does not
                   // matter, since each result is used only in the branch below.
                   var _entity = await _pragaDoencaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                   #region Talhao
                   var talhao = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                   if (talhao != null) entity.CodTalhao = talhao.RowId;
                   #endregion 
                   #region Produto
                   // The produto is matched on CodProduto against the source's numeric code and
                   // replaced by its RowId.
                   var produto = await _produtoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodProduto == entity.CodProdutoInt);
                   if (produto != null) entity.CodProduto = produto.RowId;
                   #endregion 
                   #region Safra
                   var safra = await _safraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                   if (safra != null) entity.CodSafra = safra.RowId;
                   #endregion
                   // An existing row gets the resolved keys plus the application data (dose, calda
                   // volume, control type).
                   if (_entity != null)
                   {
                       _entity.CodTalhao = entity.CodTalhao;
                       _entity.CodProduto = entity.CodProduto;
                       _entity.CodSafra = entity.CodSafra;
                       _entity.DscPraga = entity.DscPraga;
                       _entity.Referencia = entity.Referencia;
                       _entity.DatEvento = entity.DatEvento;
                       _entity.Dose = entity.Dose;
                       _entity.NuVolumeCalda = entity.NuVolumeCalda;
                       _entity.TipoControle = entity.TipoControle;
                       // CodPragaDoenca is taken from the incoming record as well, like the code
                       // fields in the other methods.
                       _entity.CodPragaDoenca = entity.CodPragaDoenca;
                       _entity.DatSincronizacao = _dataSyncronization;
                       _entity.DatExclusao = entity.DatExclusao;
                       _entity.DatAlteracao = entity.DatAlteracao;
                       _pragaDoencaRepository.Context.Update(_entity);
                   }
                   else await _pragaDoencaRepository.Context.AddAsync(entity);
               }
               // One save covers every praga/doença item in this call.
               await _pragaDoencaRepository.Context.SaveChangesAsync();
           }
       }
       #endregion

       // Progress counters grow by the received count regardless of how many rows were new.
       infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
       infoProgressSync.QtdItensSinc += qtd ?? 0;
       await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
       await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
   }
}
