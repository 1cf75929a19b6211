/*
 * Imports the FRUT_PODA records of a synchronization result into the local FrutPoda table. Each
 * record is matched by RowId and is either inserted or copied onto the stored row. Before that
 * choice, its Talhao and FrutTipoPoda codes are translated into the RowIds of the matching local
 * rows. All changes go out in one save at the end. Progress reaches every hub client before and
 * after, and the shared counters grow by the number of records received.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        private async Task FrutPoda(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // A null list makes qtd null; the qtd > 0 test then fails and 0 is added to the
            // counters.
            var qtd = resultSynchronization?.FRUT_PODA?.Count;

            infoProgressSync.ItemSinc = "FRUT_PODA";

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                var registros = resultSynchronization?.FRUT_PODA.Adapt<ICollection<FrutPoda>>();

                if (registros != null)
                {
                    foreach (var entity in registros)
                    {
                        // New rows get the class's sync time here; stored rows get it in the
                        // update branch.
                        entity.DatSincronizacao = _dataSyncronization;

                        // The detached copy from AsNoTracking is attached by Update with every
                        // property marked modified.
                        var _entity = await _frutPodaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        //--Talhao
                        var _talhao = await _talhaoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);

                        // CodTalhaoInt holds the incoming Talhao code, and the matching local
                        // RowId replaces it. Without a match, the mapped CodTalhao value stays.
                        if (_talhao != null)
                            entity.CodTalhao = _talhao.RowId;

                        //--FrutTipoPoda
                        var _frutTipoPoda = await _frutTipoPodaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodFrutTipoPoda == entity.CodFrutTipoPodaInt);

                        // Same translation for FrutTipoPoda, and both keys are resolved before the
                        // insert or update branch uses them.
                        if (_frutTipoPoda != null)
                            entity.CodFrutTipoPoda = _frutTipoPoda.RowId;

                        // Example: 4 records, 2 already stored, give 2 Update and 2 AddAsync
                        // calls, then one save.
                        if (_entity != null)
                        {
                            _entity.CodTalhao = entity.CodTalhao;
                            _entity.CodFrutTipoPoda = entity.CodFrutTipoPoda;
                            _entity.DatInicio = entity.DatInicio;
                            _entity.DatTermino = entity.DatTermino;
                            _entity.TipoHora = entity.TipoHora;
                            _entity.NuQtdMdoc = entity.NuQtdMdoc;
                            _entity.NuQtdMdof = entity.NuQtdMdof;
                            _entity.CodFrutPoda = entity.CodFrutPoda;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _frutPodaRepository.Context.Update(_entity);
                        }
                        else
                            await _frutPodaRepository.Context.AddAsync(entity);
                    }

                    // Nothing is persisted until the loop has staged every record.
                    await _frutPodaRepository.Context.SaveChangesAsync();
                }
            }

            // Counts records received, not rows saved.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

            infoProgressSync.QtdItensSinc += qtd ?? 0;

            // Sends the final totals after the save has finished.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    }
}
