/*
 * Imports lookup-type records from a synchronization payload into the local database, with one
 * method per type table and each method following the same steps. A method reads its list from
 * ResultSynchronizationDto and maps it with Mapster to entities. For each record it either updates
 * the stored row with the same RowId or inserts a new one, then saves the batch once. Every
 * written row is stamped with the shared _dataSyncronization value, so all rows from one run carry
 * the same synchronization time. Around the import, each method pushes progress to all SignalR
 * clients through _hubContext, first naming the type being processed and then sending the totals
 * in infoProgressSync and infoSynchronizationDictionary, to which it adds its own count.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Tipo;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        /// <summary>
        /// Imports TIPO_CAMPO records. The other methods here repeat these steps and differ only in
        /// the source list, the entity, the repository and the columns copied on update.
        /// </summary>
        private async Task TipoCampo(ResultSynchronizationDto resultSynchronization,
                                     InfoProgressSync infoProgressSync,
                                     InfoSynchronizationDictionary infoSynchronizationDictionary,
                                     StreamWriter twLog)
        {
         
            // qtd is a nullable int: it is null when either resultSynchronization or its
            // TIPO_CAMPO list is null, and that null is carried into the checks below instead of
            // throwing.
            var qtd = resultSynchronization?.TIPO_CAMPO?.Count;

            // ItemSinc is set before the first broadcast so clients see which type is starting. It
            // is also the key used to find this type's entry in infoSynchronizationDictionary at
            // the end, so the two must match.
            infoProgressSync.ItemSinc = "TIPO_CAMPO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            // A lifted comparison with null yields false, so a missing list skips the import just
            // as an empty one does. Both cases end with zero added to the totals.
            if (qtd > 0)
            {
                // Mapster builds new TipoCampo entities from the DTO items, and the context does
                // not track these instances yet.
                var tipo_campo = resultSynchronization?.TIPO_CAMPO.Adapt<ICollection<TipoCampo>>();
                if (tipo_campo != null)
                {
                    foreach (var entity in tipo_campo)
                    {
                        // The stamp is set before the lookup so that a record inserted in the else
                        // branch also carries the run's synchronization time.
                        entity.DatSincronizacao = _dataSyncronization;

                        // Matching is by RowId only, and the query reads the database, not pending
                        // additions. Because SaveChanges runs after the loop, a RowId repeated in
                        // the same batch is not found on its second occurrence and takes the add
                        // branch again. AsNoTracking returns a detached instance, which Update
                        // attaches below.
                        var tbDelete = await _tipoCampoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId, default);
                        if (tbDelete != null)
                        {
                            // Only these columns come from the incoming record, and the other
                            // columns of tbDelete keep their stored values. DatExclusao and
                            // DatAlteracao are copied as they arrive, null included, so an
                            // incoming record without an exclusion date clears a stored one.
                            tbDelete.NmTipoCampo = entity.NmTipoCampo;
                            tbDelete.DsMarcara = entity.DsMarcara;
                            tbDelete.CodTipoCampo = entity.CodTipoCampo;
                            tbDelete.DatSincronizacao = _dataSyncronization;
                            tbDelete.DatExclusao = entity.DatExclusao;
                            tbDelete.DatAlteracao = entity.DatAlteracao;

                            // Update attaches the detached row and marks every property as
                            // modified, so the whole row is written back, not only the copied
                            // columns.
                            _tipoCampoRepository.Context.Update(tbDelete);
                        }
                        else { await _tipoCampoRepository.Context.AddAsync(entity); }
                    }

                    // A single SaveChangesAsync per type writes all updates and inserts of the
                    // batch together. If it throws, the exception leaves the method before the
                    // totals below are increased.
                    await _tipoCampoRepository.Context.SaveChangesAsync();
                }
            }

            // The totals grow by the number of incoming records, not by rows changed. For example,
            // with 3 records of which 1 RowId already exists, there is 1 update and 2 inserts, and
            // QuantidadeProcessada and QtdItensSinc each rise by 3.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            // The second pair of broadcasts sends the new overall progress and then the per-type
            // dictionary to every connected client.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);

        }

        /// <summary>
        /// Imports TIPO_COLUNA records with the same update-or-insert steps as TipoCampo. On update
        /// it copies NmTipoColuna and CodTipoColuna besides the date columns.
        /// </summary>
        private async Task TipoColuna(ResultSynchronizationDto resultSynchronization,
                                     InfoProgressSync infoProgressSync,
                                     InfoSynchronizationDictionary infoSynchronizationDictionary,
                                     StreamWriter twLog)
        {

            // This is null when the payload or its TIPO_COLUNA list is null; the check below then
            // skips the import and the totals receive zero.
            var qtd = resultSynchronization?.TIPO_COLUNA?.Count;

            infoProgressSync.ItemSinc = "TIPO_COLUNA";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var tipo_coluna = resultSynchronization?.TIPO_COLUNA.Adapt<ICollection<TipoColuna>>();
                if (tipo_coluna != null)
                {
                    foreach (var entity in tipo_coluna)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // A stored row with the same RowId turns the record into an update. With
                        // no match, the mapped entity is inserted as it is.
                        var tbDelete = await _tipoColunaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId, default);
                        if (tbDelete != null)
                        {
                            tbDelete.NmTipoColuna = entity.NmTipoColuna;
                            tbDelete.CodTipoColuna = entity.CodTipoColuna;
                            tbDelete.DatSincronizacao = _dataSyncronization;
                            tbDelete.DatExclusao = entity.DatExclusao;
                            tbDelete.DatAlteracao = entity.DatAlteracao;

                            _tipoColunaRepository.Context.Update(tbDelete);
                        }
                        else { await _tipoColunaRepository.Context.AddAsync(entity); }
                    }

                    // All changes of this batch are saved in one call after the loop.
                    await _tipoColunaRepository.Context.SaveChangesAsync();
                }
            }

            // Every incoming TIPO_COLUNA record is counted, whether it was inserted or updated.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);

        }

        /// <summary>
        /// Imports TIPO_ENDERECO records. On update it copies DscTipoEndereco and CodTipoEndereco
        /// plus the date columns.
        /// </summary>
        private async Task TipoEndereco(ResultSynchronizationDto resultSynchronization,
                                     InfoProgressSync infoProgressSync,
                                     InfoSynchronizationDictionary infoSynchronizationDictionary,
                                     StreamWriter twLog)
        {

            var qtd = resultSynchronization?.TIPO_ENDERECO?.Count;

            // This string also names the infoSynchronizationDictionary entry read at the end of
            // the method.
            infoProgressSync.ItemSinc = "TIPO_ENDERECO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var tipo_endereco = resultSynchronization?.TIPO_ENDERECO.Adapt<ICollection<TipoEndereco>>();
                if (tipo_endereco != null)
                {
                    foreach (var entity in tipo_endereco)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // The lookup reads only saved rows by RowId and returns an untracked copy,
                        // which is then attached by Update.
                        var tbDelete = await _tipoEnderecoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId, default);
                        if (tbDelete != null)
                        {
                            tbDelete.DscTipoEndereco = entity.DscTipoEndereco;
                            tbDelete.CodTipoEndereco = entity.CodTipoEndereco;
                            tbDelete.DatSincronizacao = _dataSyncronization;
                            tbDelete.DatExclusao = entity.DatExclusao;
                            tbDelete.DatAlteracao = entity.DatAlteracao;

                            _tipoEnderecoRepository.Context.Update(tbDelete);
                        }
                        else { await _tipoEnderecoRepository.Context.AddAsync(entity); }
                    }

                    // Updates and inserts for TIPO_ENDERECO reach the database together here.
                    await _tipoEnderecoRepository.Context.SaveChangesAsync();
                }
            }

            // The count added is the size of the incoming list, or zero when it was null.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);

        }

        /// <summary>
        /// Imports TIPO_FORRAGEIRA records. On update it copies NmForrageira, FlgPerene and
        /// CodTipoForrageira plus the date columns.
        /// </summary>
        private async Task TipoForrageira(ResultSynchronizationDto resultSynchronization,
                                     InfoProgressSync infoProgressSync,
                                     InfoSynchronizationDictionary infoSynchronizationDictionary,
                                     StreamWriter twLog)
        {

            var qtd = resultSynchronization?.TIPO_FORRAGEIRA?.Count;

            infoProgressSync.ItemSinc = "TIPO_FORRAGEIRA";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                // Maps the TIPO_FORRAGEIRA DTOs to new TipoForrageira entities.
                var tipo_forragem = resultSynchronization?.TIPO_FORRAGEIRA.Adapt<ICollection<TipoForrageira>>();
                if (tipo_forragem != null)
                {
                    foreach (var entity in tipo_forragem)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        var tbDelete = await _tipoForrageiraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId, default);
                        if (tbDelete != null)
                        {
                            tbDelete.NmForrageira = entity.NmForrageira;
                            // FlgPerene is overwritten from the incoming record like the other
                            // copied columns, so a stored value does not survive a sync that
                            // changes it.
                            tbDelete.FlgPerene = entity.FlgPerene;
                            tbDelete.CodTipoForrageira = entity.CodTipoForrageira;
                            tbDelete.DatSincronizacao = _dataSyncronization;
                            tbDelete.DatExclusao = entity.DatExclusao;
                            tbDelete.DatAlteracao = entity.DatAlteracao;

                            _tipoForrageiraRepository.Context.Update(tbDelete);
                        }
                        else { await _tipoForrageiraRepository.Context.AddAsync(entity); }
                    }

                    await _tipoForrageiraRepository.Context.SaveChangesAsync();
                }
            }

            // Totals rise by the incoming record count, even when every record updates an existing
            // row.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);

        }

        /// <summary>
        /// Imports TIPO_FUNCAO records. On update it copies DsTipoFuncao and CodTipoFuncao plus the
        /// date columns.
        /// </summary>
        private async Task TipoFuncao(ResultSynchronizationDto resultSynchronization,
                                     InfoProgressSync infoProgressSync,
                                     InfoSynchronizationDictionary infoSynchronizationDictionary,
                                     StreamWriter twLog)
        {

            var qtd = resultSynchronization?.TIPO_FUNCAO?.Count;

            infoProgressSync.ItemSinc = "TIPO_FUNCAO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var tipo_funcao = resultSynchronization?.TIPO_FUNCAO.Adapt<ICollection<TipoFuncao>>();
                if (tipo_funcao != null)
                {
                    foreach (var entity in tipo_funcao)
                    {
                        // Inserted rows get the run's synchronization time from this stamp.
                        entity.DatSincronizacao = _dataSyncronization;

                        var tbDelete = await _tipoFuncaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId, default);
                        if (tbDelete != null)
                        {
                            tbDelete.DsTipoFuncao = entity.DsTipoFuncao;
                            tbDelete.CodTipoFuncao = entity.CodTipoFuncao;
                            tbDelete.DatSincronizacao = _dataSyncronization;
                            tbDelete.DatExclusao = entity.DatExclusao;
                            tbDelete.DatAlteracao = entity.DatAlteracao;

                            _tipoFuncaoRepository.Context.Update(tbDelete);
                        }
                        else { await _tipoFuncaoRepository.Context.AddAsync(entity); }
                    }

                    // One save covers the whole TIPO_FUNCAO batch.
                    await _tipoFuncaoRepository.Context.SaveChangesAsync();
                }
            }

            // When the list was null or empty, these additions are zero, but both broadcasts below
            // are still sent.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);

        }

        /// <summary>
        /// Imports TIPO_IRRIGACAO records. On update it copies NmTipoIrrigacao and CodTipoIrrigacao
        /// plus the date columns.
        /// </summary>
        private async Task TipoIrrigacao(ResultSynchronizationDto resultSynchronization,
                                     InfoProgressSync infoProgressSync,
                                     InfoSynchronizationDictionary infoSynchronizationDictionary,
                                     StreamWriter twLog)
        {

            var qtd = resultSynchronization?.TIPO_IRRIGACAO?.Count;

            infoProgressSync.ItemSinc = "TIPO_IRRIGACAO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var tipo_irrigacao = resultSynchronization?.TIPO_IRRIGACAO.Adapt<ICollection<TipoIrrigacao>>();
                if (tipo_irrigacao != null)
                {
                    foreach (var entity in tipo_irrigacao)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        var tbDelete = await _tipoIrrigacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId, default);
                        if (tbDelete != null)
                        {
                            tbDelete.NmTipoIrrigacao = entity.NmTipoIrrigacao;
                            tbDelete.CodTipoIrrigacao = entity.CodTipoIrrigacao;
                            // DatSincronizacao takes the run's value rather than the incoming one,
                            // as in the other methods.
                            tbDelete.DatSincronizacao = _dataSyncronization;
                            tbDelete.DatExclusao = entity.DatExclusao;
                            tbDelete.DatAlteracao = entity.DatAlteracao;

                            _tipoIrrigacaoRepository.Context.Update(tbDelete);
                        }
                        else { await _tipoIrrigacaoRepository.Context.AddAsync(entity); }
                    }

                    // Saves the TIPO_IRRIGACAO updates and inserts in one call.
                    await _tipoIrrigacaoRepository.Context.SaveChangesAsync();
                }
            }

            // Counts incoming records, not rows actually changed.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);

        }

        /// <summary>
        /// Imports TIPO_MOVIMENTACAO_TALHAO records. On update it copies NmTipoMovimentacao and
        /// CodTipoMovimentacaoTalhao plus the date columns.
        /// </summary>
        private async Task TipoMovimentacaoTalhao(ResultSynchronizationDto resultSynchronization,
                             InfoProgressSync infoProgressSync,
                             InfoSynchronizationDictionary infoSynchronizationDictionary,
                             StreamWriter twLog)
        {

            var qtd = resultSynchronization?.TIPO_MOVIMENTACAO_TALHAO?.Count;

            // This key must match the infoSynchronizationDictionary entry read after the import.
            infoProgressSync.ItemSinc = "TIPO_MOVIMENTACAO_TALHAO";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var tipo_movimetacao_talhao = resultSynchronization?.TIPO_MOVIMENTACAO_TALHAO.Adapt<ICollection<TipoMovimentacaoTalhao>>();
                if (tipo_movimetacao_talhao != null)
                {
                    foreach (var entity in tipo_movimetacao_talhao)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Matching by RowId against saved rows decides between updating the stored
                        // row and adding the mapped entity.
                        var tbDelete = await _tipoMovimentacaoTalhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId, default);
                        if (tbDelete != null)
                        {
                            tbDelete.NmTipoMovimentacao = entity.NmTipoMovimentacao;
                            tbDelete.CodTipoMovimentacaoTalhao = entity.CodTipoMovimentacaoTalhao;
                            tbDelete.DatSincronizacao = _dataSyncronization;
                            tbDelete.DatExclusao = entity.DatExclusao;
                            tbDelete.DatAlteracao = entity.DatAlteracao;

                            _tipoMovimentacaoTalhaoRepository.Context.Update(tbDelete);
                        }
                        else { await _tipoMovimentacaoTalhaoRepository.Context.AddAsync(entity); }
                    }

                    // All changes for this type are written here, after every record has been
                    // handled.
                    await _tipoMovimentacaoTalhaoRepository.Context.SaveChangesAsync();
                }
            }

            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;
            // Clients receive the final progress for this type: first the overall totals, then the
            // per-type dictionary.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);

        }

    }
}
