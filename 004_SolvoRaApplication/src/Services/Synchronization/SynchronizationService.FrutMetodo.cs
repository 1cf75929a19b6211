/*
 * Imports the FRUT_METODO records of a synchronization result into the local FrutMetodo table.
 * Each record is looked up by RowId and is either added as new or copied onto the stored row, and
 * the batch is saved once. Progress is pushed to every hub client before and after, and the shared
 * counters grow by the number of records received.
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
        private async Task FrutMetodo(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // A null result or list leaves qtd null, which skips the import and adds 0 to the
            // counters.
            var qtd = resultSynchronization?.FRUT_METODO?.Count;

            infoProgressSync.ItemSinc = "FRUT_METODO";

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var registros = resultSynchronization?.FRUT_METODO.Adapt<ICollection<FrutMetodo>>();

                if (registros != null)
                {
                    foreach (var entity in registros)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // The detached copy from AsNoTracking is attached later by Update, which
                        // marks all of its properties as modified.
                        var _entity = await _frutMetodoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        if (_entity != null)
                        {
                            _entity.DscMetodo = entity.DscMetodo;
                            // The FrutMetodoControlePraga import matches against this stored
                            // CodFrutMetodo, so changing it changes which row that lookup resolves
                            // to.
                            _entity.CodFrutMetodo = entity.CodFrutMetodo;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _frutMetodoRepository.Context.Update(_entity);
                        }
                        else
                            await _frutMetodoRepository.Context.AddAsync(entity);
                    }

                    // One save covers every add and update staged in the loop.
                    await _frutMetodoRepository.Context.SaveChangesAsync();
                }
            }

            // Counts records received, updated and inserted alike.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    }
}
