/*
 * Imports four kinds of talhao movement records from a synchronization result into the database,
 * with one method per incoming list and the same path in each. Each method tells every SignalR
 * client which list it is on, maps the incoming DTOs to domain entities with Mapster, and turns
 * the integer codes from the source into the RowId of the matching local parent row. It then
 * updates the stored row with the same RowId or adds a new one, and saves once per non-empty list.
 * The methods share the service's _dataSyncronization stamp, its repositories and the progress
 * objects passed in, and each adds its incoming count to those objects before broadcasting again.
 * Parent lookups read saved rows only, so a parent list must be saved before a child list that
 * refers to it can resolve those codes.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.IO.Compression;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        /// <summary>
        /// Imports the MOTIVO_DESATIVACAO_TALHAO list and resolves three parent codes per record:
        /// MotivoDesativacao, Talhao and MovimentacaoTalhao.
        /// </summary>
        private async Task MotivoDesativacaoTalhao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // qtd is null when either the result or its list is null. A null qtd fails the qtd > 0
            // test below and counts as 0 in the totals at the end.
            int? qtd = resultSynchronization?.MOTIVO_DESATIVACAO_TALHAO?.Count;
            infoProgressSync.ItemSinc = "MOTIVO_DESATIVACAO_TALHAO";
            // Clients learn which list is in progress before any database work, so the name is
            // shown even when the list is empty.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                // Mapster builds fresh entity instances from the DTOs, and none of them is tracked
                // by the context yet.
                ICollection<MotivoDesativacaoTalhao> MotivoDesativacaoTalhaos = resultSynchronization?.MOTIVO_DESATIVACAO_TALHAO?.Adapt<ICollection<MotivoDesativacaoTalhao>>();
                if (MotivoDesativacaoTalhaos != null)
                {
                    foreach (MotivoDesativacaoTalhao entity in MotivoDesativacaoTalhaos)
                    {
                        // Every record, new or existing, gets the same synchronization time held
                        // by the service.
                        entity.DatSincronizacao = _dataSyncronization;

                        // Looks up an existing row by RowId without tracking. The check reads the
                        // database, not entities added earlier in this loop, so two incoming
                        // records that share a new RowId both take the add path.
                        MotivoDesativacaoTalhao? _entity = await _motivoDesativacaoTalhaoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x =>
                                (x.RowId == entity.RowId)
                            );

                        // Turns the source's integer code into the local RowId. For a
                        // CodMotivoDesativacaoInt of 7, the MotivoDesativacao whose
                        // CodMotivoDesativacao is 7 supplies its RowId. When no row matches,
                        // CodMotivoDesativacao keeps whatever value Mapster gave it.
                        MotivoDesativacao? motivodesativacao = await _motivoDesativacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodMotivoDesativacao == entity.CodMotivoDesativacaoInt);
                        if (motivodesativacao != null)
                        {
                            entity.CodMotivoDesativacao = motivodesativacao.RowId;
                        }
                        Domain.Entities.Talhao.Talhao? talhao = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                        if (talhao != null)
                        {
                            entity.CodTalhao = talhao.RowId;
                        }
                        // MovimentacaoTalhao rows are found only once they are saved. Movements
                        // arriving in the same sync resolve here only if their list was imported
                        // first.
                        MovimentacaoTalhao? movimentacaotalhao = await _movimentacaoTalhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodMovimentacaoTalhao == entity.CodMovimentacaoTalhaoInt);
                        if (movimentacaotalhao != null)
                        {
                            entity.CodMovimentacaoTalhao = movimentacaotalhao.RowId;
                        }

                        // For an existing row, only the listed columns are copied onto the
                        // untracked copy. RowId and any column not copied keep the values just
                        // read from the database.
                        if (_entity != null)
                        {
                            _entity.CodTalhao = entity.CodTalhao;
                            _entity.CodMovimentacaoTalhao = entity.CodMovimentacaoTalhao;
                            _entity.CodMotivoDesativacao = entity.CodMotivoDesativacao;
                            _entity.DatDesativacao = entity.DatDesativacao;
                            _entity.CodMotivoDesativacaoTalhao = entity.CodMotivoDesativacaoTalhao;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;


                            // Update attaches the untracked row and marks it modified, so
                            // SaveChangesAsync writes it back. Without this call the copied values
                            // would be lost, because the row was read with AsNoTracking.
                            _motivoDesativacaoTalhaoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // New rows are only queued in the context here; nothing reaches the
                            // database until the save below.
                            await _motivoDesativacaoTalhaoRepository.Context.AddAsync(entity);
                        }
                    }
                    // One save per list writes all queued adds and updates together after the
                    // loop.
                    await _motivoDesativacaoTalhaoRepository.Context.SaveChangesAsync();
                }
            }
            // Totals grow by the incoming count, not by rows written. Three received records add 3
            // to this list's QuantidadeProcessada and raise QtdItensSinc from, say, 10 to 13.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            // Sends the overall progress and then the per-list breakdown to all connected clients.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Imports MOVIMENTACAO_TALHAO_ITEM records and resolves their MovimentacaoTalhao and
        /// Talhao codes, in the same flow as MotivoDesativacaoTalhao.
        /// </summary>
        private async Task MovimentacaoTalhaoItem(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            int? qtd = resultSynchronization?.MOVIMENTACAO_TALHAO_ITEM?.Count;
            infoProgressSync.ItemSinc = "MOVIMENTACAO_TALHAO_ITEM";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                ICollection<MovimentacaoTalhaoItem> movimentacaotalhaoitems = resultSynchronization?.MOVIMENTACAO_TALHAO_ITEM?.Adapt<ICollection<MovimentacaoTalhaoItem>>();
                if (movimentacaotalhaoitems != null)
                {
                    foreach (MovimentacaoTalhaoItem entity in movimentacaotalhaoitems)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        MovimentacaoTalhaoItem? _entity = await _movimentacaoTalhaoItemRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x =>
                                (x.RowId == entity.RowId)
                            );
                        // As in the lookups above, a missing movement leaves CodMovimentacaoTalhao
                        // as mapped rather than failing the record.
                        MovimentacaoTalhao? movimentacaotalhao = await _movimentacaoTalhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodMovimentacaoTalhao == entity.CodMovimentacaoTalhaoInt);
                        if (movimentacaotalhao != null)
                        {
                            entity.CodMovimentacaoTalhao = movimentacaotalhao.RowId;
                        }
                        Domain.Entities.Talhao.Talhao? talhao = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                        if (talhao != null)
                        {
                            entity.CodTalhao = talhao.RowId;
                        }
            
                        // Copies the talhao, movement and item codes and the dates. Other columns
                        // keep their stored values.
                        if (_entity != null)
                        {
                            _entity.CodTalhao = entity.CodTalhao;
                            _entity.CodMovimentacaoTalhao = entity.CodMovimentacaoTalhao;
                            _entity.CodMovimentacaoTalhaoItem = entity.CodMovimentacaoTalhaoItem;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;


                            _movimentacaoTalhaoItemRepository.Context.Update(_entity);

                        }
                        else
                        {
                            await _movimentacaoTalhaoItemRepository.Context.AddAsync(entity);
                        }
                    }
                    // Saved once after the loop, as with the other lists.
                    await _movimentacaoTalhaoItemRepository.Context.SaveChangesAsync();
                }
            }
            // qtd ?? 0 keeps an absent list from changing the totals.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Imports MOVIMENTACAO_TALHAO records, the parent rows that the item and
        /// deactivation-reason records look up by CodMovimentacaoTalhao. Four codes are resolved
        /// per record.
        /// </summary>
        private async Task MovimentacaoTalhao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            int? qtd = resultSynchronization?.MOVIMENTACAO_TALHAO?.Count;

            infoProgressSync.ItemSinc = "MOVIMENTACAO_TALHAO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                ICollection<MovimentacaoTalhao> movimentacaotalhaos = resultSynchronization?.MOVIMENTACAO_TALHAO?.Adapt<ICollection<MovimentacaoTalhao>>();
                if (movimentacaotalhaos != null)
                {
                    foreach (MovimentacaoTalhao entity in movimentacaotalhaos)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        MovimentacaoTalhao? _entity = await _movimentacaoTalhaoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x =>
                                (x.RowId == entity.RowId)
                            );

                        // Safra, Talhao, TipoMovimentacaoTalhao and EstagioTalhao are each
                        // resolved on their own. A code with no local match stays as mapped while
                        // the others still resolve.
                        Safra? safra = await _safraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                        if (safra != null)
                        {
                            entity.CodSafra = safra.RowId;
                        }
                        Domain.Entities.Talhao.Talhao? talhao = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);
                        if (talhao != null)
                        {
                            entity.CodTalhao = talhao.RowId;
                        }

                        // The incoming CodTipoMovimentacaoInt is matched against
                        // CodTipoMovimentacaoTalhao, and the RowId found is stored in
                        // CodTipoMovimentacao.
                        TipoMovimentacaoTalhao? tipomovimentacaotalhao = await _tipoMovimentacaoTalhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoMovimentacaoTalhao == entity.CodTipoMovimentacaoInt);
                        if (tipomovimentacaotalhao != null)
                        {
                            entity.CodTipoMovimentacao = tipomovimentacaotalhao.RowId;
                        }

                        EstagioTalhao? estagioTalhao = await _estagioTalhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodEstagioTalhao == entity.CodEstagioTalhaoInt);
                        if (estagioTalhao != null)
                        {
                            entity.CodEstagioTalhao = estagioTalhao.RowId;
                        }
                     

                        // The update copies the observation text, the movement date, the four
                        // resolved codes, the movement's own code and the dates.
                        if (_entity != null)
                        {

                            _entity.DscObservacao = entity.DscObservacao;
                            _entity.DatMovimentacao = entity.DatMovimentacao;
                            _entity.CodTalhao = entity.CodTalhao;
                            _entity.CodTipoMovimentacao = entity.CodTipoMovimentacao;
                            _entity.CodEstagioTalhao = entity.CodEstagioTalhao;
                            _entity.CodSafra = entity.CodSafra;
                            _entity.CodMovimentacaoTalhao = entity.CodMovimentacaoTalhao;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;


                            _movimentacaoTalhaoRepository.Context.Update(_entity);

                        }
                        else
                        {
                            await _movimentacaoTalhaoRepository.Context.AddAsync(entity);
                        }
                    }
                    // After this save, later lookups by CodMovimentacaoTalhao can find these rows.
                    await _movimentacaoTalhaoRepository.Context.SaveChangesAsync();
                }
            }
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Imports MOVIMENTACAO_TALHAO_STATUS records; only the Propriedade code needs to be turned
        /// into a RowId.
        /// </summary>
        private async Task MovimentacaoTalhaoStatus(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            int? qtd = resultSynchronization?.MOVIMENTACAO_TALHAO_STATUS?.Count;

            infoProgressSync.ItemSinc = "MOVIMENTACAO_TALHAO_STATUS";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            if (qtd > 0)
            {
                ICollection<MovimentacaoTalhaoStatus> movimentacaotalhaostatuss = resultSynchronization?.MOVIMENTACAO_TALHAO_STATUS?.Adapt<ICollection<MovimentacaoTalhaoStatus>>();
                if (movimentacaotalhaostatuss != null)
                {
                    foreach (MovimentacaoTalhaoStatus entity in movimentacaotalhaostatuss)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        MovimentacaoTalhaoStatus? _entity = await _movimentacaoTalhaoStatusRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x =>
                                (x.RowId == entity.RowId)
                            );

                        // For a CodPropriedadeInt of 5, the Propriedade whose CodPropriedade is 5
                        // gives its RowId. With no match, the mapped CodPropriedade is left in
                        // place.
                        Propriedade? propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                        if (propriedade != null)
                        {
                            entity.CodPropriedade = propriedade.RowId;
                        }
             


                        // Copies the property, status date, completion flag, status code and dates
                        // onto the stored row.
                        if (_entity != null)
                        {
                            _entity.CodPropriedade = entity.CodPropriedade;
                            _entity.DatStatus = entity.DatStatus;
                            _entity.FlgConcluido = entity.FlgConcluido;
                            _entity.CodMovimentacaoTalhaoStatus = entity.CodMovimentacaoTalhaoStatus;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;


                            _movimentacaoTalhaoStatusRepository.Context.Update(_entity);

                        }
                        else
                        {
                            await _movimentacaoTalhaoStatusRepository.Context.AddAsync(entity);
                        }
                    }
                    // All status adds and updates are written by this one call.
                    await _movimentacaoTalhaoStatusRepository.Context.SaveChangesAsync();
                }
            }
            // With a null or empty list, nothing is saved and both totals stay the same, but
            // clients still receive the two progress messages below.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    }
}
