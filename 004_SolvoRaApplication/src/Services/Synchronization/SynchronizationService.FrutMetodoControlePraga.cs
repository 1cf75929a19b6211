/*
 * Imports the FRUT_METODO_CONTROLE_PRAGA records of a synchronization result into the local
 * FrutMetodoControlePraga table. Each record is matched by RowId and is either inserted or copied
 * onto the stored row. Before that, its FrutControlePraga and FrutMetodo codes are replaced by the
 * RowIds of the matching local rows. These lookups read the database, so related rows from the
 * same synchronization are found only if their own imports saved first. Progress pushes and
 * counters work as in the other table imports.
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
        private async Task FrutMetodoControlePraga(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // A null list gives a null qtd, which skips the loop and adds 0 to the totals.
            var qtd = resultSynchronization?.FRUT_METODO_CONTROLE_PRAGA?.Count;

            infoProgressSync.ItemSinc = "FRUT_METODO_CONTROLE_PRAGA";

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var registros = resultSynchronization?.FRUT_METODO_CONTROLE_PRAGA.Adapt<ICollection<FrutMetodoControlePraga>>();

                if (registros != null)
                {
                    foreach (var entity in registros)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // The detached copy from AsNoTracking is marked fully modified when Update
                        // attaches it.
                        var _entity = await _frutMetodoControlePragaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        //--FrutControlePraga
                        var _frutControlePraga = await _frutControlePragaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodFrutControlePraga == entity.CodFrutControlePragaInt);

                        // Swaps the incoming CodFrutControlePragaInt for the local RowId. With no
                        // match, the mapped CodFrutControlePraga value is kept.
                        if (_frutControlePraga != null)
                            entity.CodFrutControlePraga = _frutControlePraga.RowId;

                        //--FrutMetodo
                        var _frutMetodo = await _frutMetodoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodFrutMetodo == entity.CodFrutMetodoInt);

                        // Example: incoming CodFrutMetodoInt 5 and a stored FrutMetodo whose
                        // CodFrutMetodo is 5 set CodFrutMetodo to that row's RowId.
                        if (_frutMetodo != null)
                            entity.CodFrutMetodo = _frutMetodo.RowId;

                        // Both branches see the translated keys because the lookups run first.
                        if (_entity != null)
                        {
                            _entity.CodFrutControlePraga = entity.CodFrutControlePraga;
                            _entity.CodFrutMetodo = entity.CodFrutMetodo;
                            _entity.CodFrutMetodoControlePraga = entity.CodFrutMetodoControlePraga;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _frutMetodoControlePragaRepository.Context.Update(_entity);
                        }
                        else
                            await _frutMetodoControlePragaRepository.Context.AddAsync(entity);
                    }

                    // One save writes the whole staged batch.
                    await _frutMetodoControlePragaRepository.Context.SaveChangesAsync();
                }
            }

            // Adds the number of records received, not the number saved.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    }
}
