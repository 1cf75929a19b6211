/*
 * Imports incoming CONVERSAO items into the database and pushes progress to all hub clients. After
 * Mapster maps the DTOs, each entity gets the synchronization date. Its unit-of-measure code is
 * replaced by the RowId of the matching unit. It is then copied onto the stored row with the same
 * RowId or added, and one save commits everything.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
  private async Task Conversao(
                      ResultSynchronizationDto resultSynchronization,
                      InfoProgressSync infoProgressSync,
                      InfoSynchronizationDictionary infoSynchronizationDictionary,
    StreamWriter twLog)
  {
    int? qtd = resultSynchronization?.CONVERSAO?.Count();
    infoProgressSync.ItemSinc = "CONVERSAO";
    await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
    if(qtd > 0)
    {

      var entityResult = resultSynchronization?.CONVERSAO?.Adapt<ICollection<Conversao>>();
      if (entityResult is not null)
      {
        foreach (var entity in entityResult)
        {
          entity.DatSincronizacao = _dataSyncronization;

          // Untracked read. Each item costs its own queries, and an unsaved earlier item in the
          // batch is not seen here.
          Conversao? _entity = await _conversaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

          // Matches on the integer unit code. When no unit has it, CdUnidadeMedida keeps its
          // mapped value for both insert and update.
          var unidadeMedida = await _unidadeMedidaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUnidadeMedida == entity.CodUnidadeMedidaInt);
          if (unidadeMedida is not null)
            entity.CdUnidadeMedida = unidadeMedida.RowId;

          // Fields not copied below keep their stored values on an update.
          if (_entity is not null)
          {
            _entity.NmConversao = entity.NmConversao;
            _entity.VlEquivalencia = entity.VlEquivalencia;
            _entity.DsSimbolo = entity.DsSimbolo;
            _entity.CdUnidadeMedida = entity.CdUnidadeMedida;
            _entity.CodConversao = entity.CodConversao;
            _entity.DatSincronizacao = _dataSyncronization;
            _entity.DatExclusao = entity.DatExclusao;
            _entity.DatAlteracao = entity.DatAlteracao;

            _conversaoRepository.Context.Update(_entity);
          }
          else
            await _conversaoRepository.Context.AddAsync(entity);
        }
        // Skipped entirely when qtd is null or zero, so nothing is written for an empty list.
        await _conversaoRepository.Context.SaveChangesAsync();
      }

    }
    // A null count adds zero to both counters.
    infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
    infoProgressSync.QtdItensSinc += qtd ?? 0;
    await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
    await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
  }
}
