/*
 * Imports incoming ANALISE_CONSISTENCIA items from a synchronization result and pushes progress to
 * every connected hub client. The DTOs are mapped to entities with Mapster. Each entity's
 * sub-group, item and column codes are resolved to the RowId of the matching row. The row is then
 * updated if one with the same RowId exists, or inserted otherwise. All changes are saved in one
 * call after the loop.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
  private async Task AnaliseConsistencia(
                      ResultSynchronizationDto resultSynchronization,
                      InfoProgressSync infoProgressSync,
                      InfoSynchronizationDictionary infoSynchronizationDictionary,
    StreamWriter twLog)
  {
    // Null when the result or its list is null. Null fails the > 0 test below and counts as zero
    // in the totals.
    int? qtd = resultSynchronization?.ANALISE_CONSISTENCIA?.Count();
    infoProgressSync.ItemSinc = "ANALISE_CONSISTENCIA";
    await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
    if(qtd > 0)
    {

      var entityResult = resultSynchronization?.ANALISE_CONSISTENCIA?.Adapt<ICollection<AnaliseConsistencia>>();
      if (entityResult is not null)
      {
        foreach (var entity in entityResult)
        {
          entity.DatSincronizacao = _dataSyncronization;

          // Read without tracking, so Update below attaches this loaded instance. The query only
          // sees the database, so an unsaved item earlier in this batch with the same RowId is not
          // found.
          AnaliseConsistencia? _entity = await _analiseConsistenciaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

          // When no sub-group has the code, CodSubGrupo keeps its mapped value; item and column
          // below work the same way. This runs before the branch so inserts and updates both get
          // the resolved ids.
          var subGrupo = await _subGrupoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSubgrupo == entity.CodSubGrupoInt);
          if (subGrupo is not null)
            entity.CodSubGrupo = subGrupo.RowId;

          var item = await _itemRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodItem == entity.CodItemInt);
          if (item is not null)
            entity.CodItem = item.RowId;


          var coluna = await _colunaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodColuna == entity.CodColunaInt);
          if (coluna is not null)
            entity.CodColuna = coluna.RowId;

          if (_entity is not null)
          {
            _entity.CodSubGrupo = entity.CodSubGrupo;
            _entity.CodItem = entity.CodItem;
            _entity.CodColuna = entity.CodColuna;
            _entity.VlrMaximo = entity.VlrMaximo;
            _entity.VlrMinimo = entity.VlrMinimo;
            _entity.CodAnaliseConsistencia = entity.CodAnaliseConsistencia;
            _entity.DatSincronizacao = _dataSyncronization;
            _entity.DatExclusao = entity.DatExclusao;
            _entity.DatAlteracao = entity.DatAlteracao;

            _analiseConsistenciaRepository.Context.Update(_entity);
          }
          else
            await _analiseConsistenciaRepository.Context.AddAsync(entity);
        }
        await _analiseConsistenciaRepository.Context.SaveChangesAsync();
      }

    }
    // The name set above is the dictionary key. With three incoming items, both counters grow by
    // three, whether each item was inserted or updated.
    infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
    infoProgressSync.QtdItensSinc += qtd ?? 0;
    await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
    await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
  }
}
