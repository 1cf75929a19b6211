/*
 * Imports the FRUT_IRRIGACAO records of a synchronization result into the local FrutIrrigacao
 * table. Each record is matched to a stored row by RowId and is either added as new or copied onto
 * that row. Before that branch, its Talhao and TipoIrrigacao codes are swapped for the local RowId
 * keys of those tables. All changes are written with one save at the end. Hub clients are sent
 * progress before and after, and the shared counters grow by the number of records received.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        private async Task FrutIrrigacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // qtd is null when the result or its FRUT_IRRIGACAO list is null. A null qtd fails the
            // qtd > 0 test and counts as 0 below, so an absent list only sends the progress
            // pushes.
            var qtd = resultSynchronization?.FRUT_IRRIGACAO?.Count;

            // The ItemSinc text is also the key that finds this table's entry in
            // infoSynchronizationDictionary further down.
            infoProgressSync.ItemSinc = "FRUT_IRRIGACAO";

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var registros = resultSynchronization?.FRUT_IRRIGACAO.Adapt<ICollection<FrutIrrigacao>>();

                if (registros != null)
                {
                    foreach (var entity in registros)
                    {
                        // Stamps new rows with the sync time held by the class; the update branch
                        // sets the same value on stored rows.
                        entity.DatSincronizacao = _dataSyncronization;

                        // AsNoTracking returns a detached copy, so the Update below attaches it
                        // and marks every property as modified.
                        var _entity = await _frutIrrigacaoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        //--Talhao
                        var _talhao = await _talhaoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);

                        // Incoming records carry the Talhao code in CodTalhaoInt, which is
                        // replaced by the RowId of the matching local Talhao. With no match,
                        // CodTalhao keeps the mapped value. Doing this before the branch gives
                        // both insert and update the translated key.
                        if (_talhao != null)
                            entity.CodTalhao = _talhao.RowId;

                        //--TipoIrrigacao
                        var _tipoIrrigacao = await _tipoIrrigacaoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodTipoIrrigacao == entity.CodTipoIrrigacaoInt);

                        if (_tipoIrrigacao != null)
                            entity.CodTipoIrrigacao = _tipoIrrigacao.RowId;

                        // Example: a batch of 3 with one RowId already stored gives one Update and
                        // two AddAsync calls, then one save.
                        if (_entity != null)
                        {
                            // Every field except RowId is copied from the incoming record.
                            _entity.CodTalhao = entity.CodTalhao;
                            _entity.CodTipoIrrigacao = entity.CodTipoIrrigacao;
                            _entity.DatInicio = entity.DatInicio;
                            _entity.DatTermino = entity.DatTermino;
                            _entity.FlgFertirrigacao = entity.FlgFertirrigacao;
                            _entity.QtdTurnos = entity.QtdTurnos;
                            _entity.QtdTurnoRega = entity.QtdTurnoRega;
                            _entity.NuVolume = entity.NuVolume;
                            _entity.NuVolumeTurno = entity.NuVolumeTurno;
                            _entity.CodFrutIrrigacao = entity.CodFrutIrrigacao;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _frutIrrigacaoRepository.Context.Update(_entity);
                        }
                        else
                            await _frutIrrigacaoRepository.Context.AddAsync(entity);
                    }

                    // Nothing from this batch is written until every record has been looked up and
                    // staged.
                    await _frutIrrigacaoRepository.Context.SaveChangesAsync();
                }
            }

            // Adds the count received rather than the count saved, so updates and inserts count
            // alike.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    }
}
