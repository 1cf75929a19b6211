/*
 * Imports incoming CATEGORIA items into the database and reports progress to all hub clients. Each
 * mapped entity is stamped with the shared synchronization date. It then updates the stored row
 * with the same RowId or is added as new. One SaveChangesAsync call commits the whole batch.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
  private async Task Categoria(
                      ResultSynchronizationDto resultSynchronization,
                      InfoProgressSync infoProgressSync,
                      InfoSynchronizationDictionary infoSynchronizationDictionary,
    StreamWriter twLog)
  {
    int? qtd = resultSynchronization?.CATEGORIA?.Count();
    infoProgressSync.ItemSinc = "CATEGORIA";
    await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
    if(qtd > 0)
    {

      var entityResult = resultSynchronization?.CATEGORIA?.Adapt<ICollection<Categoria>>();
      if (entityResult is not null)
      {
        foreach (var entity in entityResult)
        {
          entity.DatSincronizacao = _dataSyncronization;

          // Loaded untracked, so it is a separate instance from the mapped entity, and Update
          // below attaches it.
          Categoria? _entity = await _categoriaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

          if (_entity is not null)
          {
            // Only the fields copied here change. Any other stored column keeps its current value.
            _entity.DscCategoria = entity.DscCategoria;
            _entity.CodPrioridade = entity.CodPrioridade;
            _entity.CodCategoria = entity.CodCategoria;
            _entity.DatSincronizacao = _dataSyncronization;
            _entity.DatExclusao = entity.DatExclusao;
            _entity.DatAlteracao = entity.DatAlteracao;

            _categoriaRepository.Context.Update(_entity);
          }
          else
            await _categoriaRepository.Context.AddAsync(entity);
        }
        await _categoriaRepository.Context.SaveChangesAsync();
      }

    }
    // Counts every incoming item, including when the list was empty or null, which adds zero.
    infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
    infoProgressSync.QtdItensSinc += qtd ?? 0;
    await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
    await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
  }
}
