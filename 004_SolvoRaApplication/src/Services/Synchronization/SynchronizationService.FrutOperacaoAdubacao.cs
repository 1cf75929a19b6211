/*
 * Imports the FRUT_OPERACAO_ADUBACAO records of a synchronization result into the local
 * FrutOperacaoAdubacao table. Each record is looked up by RowId and is either added as new or
 * copied onto the stored row, with a single save after the loop. All hub clients get progress
 * before and after, and the shared counters increase by the count received.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Fruticultura;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        private async Task FrutOperacaoAdubacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // When the result or its list is null, qtd is null, so the import is skipped and 0 is
            // added.
            var qtd = resultSynchronization?.FRUT_OPERACAO_ADUBACAO?.Count;

            infoProgressSync.ItemSinc = "FRUT_OPERACAO_ADUBACAO";

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var registros = resultSynchronization?.FRUT_OPERACAO_ADUBACAO.Adapt<ICollection<FrutOperacaoAdubacao>>();

                if (registros != null)
                {
                    foreach (var entity in registros)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // AsNoTracking yields a detached copy, which Update then attaches with all
                        // properties marked modified.
                        var _entity = await _frutOperacaoAdubacaoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        if (_entity != null)
                        {
                            // Every field except RowId is overwritten, and the sync time is
                            // restamped.
                            _entity.NmOperacaoAdubacao = entity.NmOperacaoAdubacao;
                            _entity.CodFrutOperacaoAdubacao = entity.CodFrutOperacaoAdubacao;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _frutOperacaoAdubacaoRepository.Context.Update(_entity);
                        }
                        else
                            await _frutOperacaoAdubacaoRepository.Context.AddAsync(entity);
                    }

                    // Rows are written only after every record has been staged.
                    await _frutOperacaoAdubacaoRepository.Context.SaveChangesAsync();
                }
            }

            // Inserted and updated records count alike, because the count received is added.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    }
}
