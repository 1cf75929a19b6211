/*
 * Imports incoming COLUNA items and reports progress to all hub clients before and after the work.
 * Each mapped entity gets the synchronization date. Its column-type and sub-group codes are
 * swapped for the RowId of the referenced rows. It is then merged into the stored row with the
 * same RowId, or added as new. Changes are saved together once the loop ends.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
  private async Task Coluna(
                      ResultSynchronizationDto resultSynchronization,
                      InfoProgressSync infoProgressSync,
                      InfoSynchronizationDictionary infoSynchronizationDictionary,
    StreamWriter twLog)
  {
    int? qtd = resultSynchronization?.COLUNA?.Count();
    infoProgressSync.ItemSinc = "COLUNA";
    await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
    if(qtd > 0)
    {

      var entityResult = resultSynchronization?.COLUNA?.Adapt<ICollection<Coluna>>();
      if (entityResult is not null)
      {
        foreach (var entity in entityResult)
        {
          entity.DatSincronizacao = _dataSyncronization;

          // Looked up untracked before the references are resolved, so a missing row leads to
          // AddAsync with the already resolved entity.
          Coluna? _entity = await _colunaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

          // When no column type or sub-group matches the integer code, the mapped CodTipoColuna or
          // CodSubGrupo is kept unchanged.
          var tipoColuna = await _tipoColunaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoColuna == entity.CodTipoColunaInt);
          if (tipoColuna is not null)
            entity.CodTipoColuna = tipoColuna.RowId;

          var subGrupo = await _subGrupoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSubgrupo == entity.CodSubgrupoInt);
          if (subGrupo is not null)
            entity.CodSubGrupo = subGrupo.RowId;

          if (_entity is not null)
          {
            // Copies the resolved references along with the data fields onto the stored row. RowId
            // stays as loaded.
            _entity.NomColuna = entity.NomColuna;
            _entity.CoColuna = entity.CoColuna;
            _entity.CodTipoColuna = entity.CodTipoColuna;
            _entity.NumOrdem = entity.NumOrdem;
            _entity.DscFormula = entity.DscFormula;
            _entity.FlgColunaCalculada = entity.FlgColunaCalculada;
            _entity.DscCampoRezolve = entity.DscCampoRezolve;
            _entity.CodSubGrupo = entity.CodSubGrupo;
            _entity.CodColuna = entity.CodColuna;
            _entity.DatSincronizacao = _dataSyncronization;
            _entity.DatExclusao = entity.DatExclusao;
            _entity.DatAlteracao = entity.DatAlteracao;

            _colunaRepository.Context.Update(_entity);
          }
          else
            await _colunaRepository.Context.AddAsync(entity);
        }
        await _colunaRepository.Context.SaveChangesAsync();
      }

    }
    // Progress grows by the full incoming count, not by how many rows were inserted or updated.
    infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
    infoProgressSync.QtdItensSinc += qtd ?? 0;
    await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
    await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
  }
}
