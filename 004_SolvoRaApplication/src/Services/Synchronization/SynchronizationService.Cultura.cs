/*
 * Imports incoming CULTURA items and reports progress to all hub clients. Each mapped entity gets
 * the shared synchronization date. The stored row with the same RowId is then overwritten field by
 * field, or the entity is added when none exists. A single SaveChangesAsync commits the batch.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
  private async Task Cultura(
                      ResultSynchronizationDto resultSynchronization,
                      InfoProgressSync infoProgressSync,
                      InfoSynchronizationDictionary infoSynchronizationDictionary,
    StreamWriter twLog)
  {
    int? qtd = resultSynchronization?.CULTURA?.Count();
    infoProgressSync.ItemSinc = "CULTURA";
    await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
    if(qtd > 0)
    {

      var entityResult = resultSynchronization?.CULTURA?.Adapt<ICollection<Cultura>>();
      if (entityResult is not null)
      {
        foreach (var entity in entityResult)
        {
          entity.DatSincronizacao = _dataSyncronization;

          // Read without tracking, so the loaded instance is later attached by Update and not
          // tracked twice.
          Cultura? _entity = await _culturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

          if (_entity is not null)
          {
            // Only these fields change on update; other stored columns and the RowId stay as they
            // were.
            _entity.NmCultura = entity.NmCultura;
            _entity.NmVariedade = entity.NmVariedade;
            _entity.FlgTipoCultura = entity.FlgTipoCultura;
            _entity.CodCultura = entity.CodCultura;
            _entity.DatSincronizacao = _dataSyncronization;
            _entity.DatExclusao = entity.DatExclusao;
            _entity.DatAlteracao = entity.DatAlteracao;

            _culturaRepository.Context.Update(_entity);
          }
          else
            await _culturaRepository.Context.AddAsync(entity);
        }
        await _culturaRepository.Context.SaveChangesAsync();
      }

    }
    // Adds the full incoming count to the CULTURA entry and to the overall total, then sends both
    // to clients.
    infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
    infoProgressSync.QtdItensSinc += qtd ?? 0;
    await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
    await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
  }
}
