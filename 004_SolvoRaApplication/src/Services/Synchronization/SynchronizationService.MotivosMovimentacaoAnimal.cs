/*
 * Imports lookup and movement records received in a synchronization result: abortion reasons,
 * movement reasons, links from abortions to reasons, links from movements to reasons, and animal
 * movements. Each method works the same way. It maps its DTO list to entities with Mapster, then
 * upserts each entity by RowId. Where the entity refers to other tables, it swaps the incoming
 * integer codes for the RowId of the matching row. It saves once per table, then adds the list
 * size to the shared progress counters and broadcasts progress to every SignalR client. The
 * methods share the run's `_dataSyncronization` timestamp and the `infoProgressSync` object, which
 * each one overwrites and accumulates into.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Upserts abortion reasons. These have no foreign keys, so no code translation is needed.
    /// </summary>
    private async Task MotivoAborto(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // `qtd` is null when the result or its list is missing. `qtd > 0` is then false, and
        // `GetValueOrDefault` turns it into 0, so a missing list behaves exactly like an empty
        // one.
        var qtd = resultSynchronization?.MOTIVO_ABORTO?.Count;

        // `ItemSinc` names the current table for the first broadcast. It is also the key used
        // later to find this table's counters in the dictionary.
        infoProgressSync.ItemSinc = "MOTIVO_ABORTO";
        await _hubContext.Clients.All
            .GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Mapster builds new, untracked entity instances from the DTOs. Whatever it fills in
            // is kept unless a later step overwrites it.
            var entities = resultSynchronization?.MOTIVO_ABORTO
                .Adapt<ICollection<MotivoAborto>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    // The stamp is applied before the existence check, so inserted rows carry the
                    // run's timestamp too.
                    entity.DatSincronizacao = _dataSyncronization;

                    // Read with `AsNoTracking` so that the context does not already hold an
                    // instance with this key. `Update` can then attach `_entity` without clashing
                    // with a tracked copy. The query hits the database, not pending inserts, so
                    // two incoming items with the same new RowId both end up on the insert path.
                    var _entity = await _motivoAbortoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Only these fields are copied onto the stored row. Any other column keeps its
                    // database value, because `_entity` was loaded in full. `Update` marks every
                    // property as modified, so the whole row is written on save.
                    if (_entity != null)
                    {
                        _entity.DscMotivo = entity.DscMotivo;
                        _entity.CodMotivoAborto = entity.CodMotivoAborto;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _motivoAbortoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _motivoAbortoRepository.Context.AddAsync(entity);
                    }
                }

                // One `SaveChangesAsync` commits all inserts and updates for the table together.
                // Nothing is written until the loop has finished.
                await _motivoAbortoRepository.Context.SaveChangesAsync();
            }
        }

        // Counters grow by the received count, not by how many rows actually changed. For example,
        // a list of 3 adds 3 to `QuantidadeProcessada` and 3 to `QtdItensSinc`, while a null list
        // adds 0.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        // The first broadcast sends overall progress. The second sends the per-table dictionary,
        // which now includes this table's count.
        await _hubContext.Clients.All
            .GetProgressSync(infoProgressSync);

        await _hubContext.Clients.All
            .GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts movement reasons. Before comparing or saving, each one's movement-type reference is
    /// resolved to the database RowId.
    /// </summary>
    private async Task MotivoMovimentacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.MOTIVO_MOVIMENTACAO?.Count;

        infoProgressSync.ItemSinc = "MOTIVO_MOVIMENTACAO";
        await _hubContext.Clients.All
            .GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.MOTIVO_MOVIMENTACAO
                .Adapt<ICollection<MotivoMovimentacao>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _motivoMovimentacaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Translates the movement-type code (`CodTipoMovimentacaoInt`) into the local
                    // RowId. If no type has that code, `CodTipoMovimentacao` keeps the value
                    // Mapster produced. The lookup queries the database, so the type row must
                    // already be saved to be found.
                    var tipoMovi = await _tipoMovimentacaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodTipoMovimentacao == entity.CodTipoMovimentacaoInt);
                    if (tipoMovi != null)
                        entity.CodTipoMovimentacao = tipoMovi.RowId;

                    if (_entity != null)
                    {
                        _entity.DscMotivo = entity.DscMotivo;
                        // The resolved RowId, not the raw code, is what gets copied onto the
                        // existing row.
                        _entity.CodTipoMovimentacao = entity.CodTipoMovimentacao;
                        _entity.CodMotivoMovimentacao = entity.CodMotivoMovimentacao;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _motivoMovimentacaoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _motivoMovimentacaoRepository.Context.AddAsync(entity);
                    }
                }

                await _motivoMovimentacaoRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All
            .GetProgressSync(infoProgressSync);

        await _hubContext.Clients.All
            .GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts the link rows that tie an abortion to an abortion reason. Both references are
    /// resolved from integer codes to RowIds.
    /// </summary>
    private async Task MotivosAborto(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.MOTIVOS_ABORTO?.Count;

        infoProgressSync.ItemSinc = "MOTIVOS_ABORTO";
        await _hubContext.Clients.All
            .GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.MOTIVOS_ABORTO
                .Adapt<ICollection<MotivosAborto>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _motivosAbortoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // The abortion is looked up by `CodAbortoInt`. When it matches, `CodAborto`
                    // becomes that abortion's RowId; when it doesn't, the mapped value is kept.
                    var aborto = await _abortoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodAborto == entity.CodAbortoInt);
                    if (aborto != null)
                        entity.CodAborto = aborto.RowId;

                    // The reason is looked up in the table that `MotivoAborto` fills. Reasons
                    // inserted by that method can only be matched if its `SaveChangesAsync` ran
                    // before this query.
                    var motivoAborto = await _motivoAbortoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodMotivoAborto == entity.CodMotivoAbortoInt);
                    if (motivoAborto != null)
                        entity.CodMotivoAborto = motivoAborto.RowId;

                    if (_entity != null)
                    {
                        _entity.CodAborto = entity.CodAborto;
                        _entity.CodMotivoAborto = entity.CodMotivoAborto;
                        _entity.CodMotivosAborto = entity.CodMotivosAborto;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _motivosAbortoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _motivosAbortoRepository.Context.AddAsync(entity);
                    }
                }

                await _motivosAbortoRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All
            .GetProgressSync(infoProgressSync);

        await _hubContext.Clients.All
            .GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts the link rows between an animal movement and a movement reason. Both references are
    /// resolved from integer codes to RowIds.
    /// </summary>
    private async Task MovimentacaoAnimalMotivo(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.MOVIMENTACAO_ANIMAL_MOTIVO?.Count;

        infoProgressSync.ItemSinc = "MOVIMENTACAO_ANIMAL_MOTIVO";
        await _hubContext.Clients.All
            .GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.MOVIMENTACAO_ANIMAL_MOTIVO
                .Adapt<ICollection<MovimentacaoAnimalMotivo>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _movimentacaoAnimalMotivoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Resolves `CodMovimentacaoAnimalInt` against saved animal movements. A
                    // movement inserted by `MovimentacaoAnimal` in this run is found only once
                    // that method has saved.
                    var movimentacaoAnimal = await _movimentacaoAnimalRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodMovimentacaoAnimal == entity.CodMovimentacaoAnimalInt);
                    if (movimentacaoAnimal != null)
                        entity.CodMovimentacaoAnimal = movimentacaoAnimal.RowId;

                    // Resolves `CodMotivoMovimentacaoInt` against saved movement reasons, the rows
                    // that `MotivoMovimentacao` writes. If nothing matches, the mapped value is
                    // kept.
                    var motivoMovimentacao = await _motivoMovimentacaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodMotivoMovimentacao == entity.CodMotivoMovimentacaoInt);
                    if (motivoMovimentacao != null)
                        entity.CodMotivoMovimentacao = motivoMovimentacao.RowId;

                    if (_entity != null)
                    {
                        _entity.CodMotivoMovimentacao = entity.CodMotivoMovimentacao;
                        _entity.CodMovimentacaoAnimal = entity.CodMovimentacaoAnimal;
                        _entity.CodMovimentacaoAnimalMotivo = entity.CodMovimentacaoAnimalMotivo;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _movimentacaoAnimalMotivoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _movimentacaoAnimalMotivoRepository.Context.AddAsync(entity);
                    }
                }

                await _movimentacaoAnimalMotivoRepository.Context.SaveChangesAsync();
            }
        }

        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All
            .GetProgressSync(infoProgressSync);

        await _hubContext.Clients.All
            .GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts the animal movements themselves. Each one's animal and movement-type references are
    /// resolved to RowIds first.
    /// </summary>
    private async Task MovimentacaoAnimal(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.MOVIMENTACAO_ANIMAL?.Count;

        infoProgressSync.ItemSinc = "MOVIMENTACAO_ANIMAL";
        await _hubContext.Clients.All
            .GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.MOVIMENTACAO_ANIMAL
                .Adapt<ICollection<MovimentacaoAnimal>>();

            if (entities != null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await _movimentacaoAnimalRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Matches the animal by `CodAnimalInt`. If no animal has that code,
                    // `CodAnimal` keeps the mapped value rather than failing.
                    var animal = await _animalRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodAnimal == entity.CodAnimalInt);
                    if (animal != null)
                        entity.CodAnimal = animal.RowId;

                    // This is the same movement-type translation used for movement reasons, done
                    // per item. Every entity costs three database round trips: the existing row,
                    // the animal and the type.
                    var tipoMovi = await _tipoMovimentacaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodTipoMovimentacao == entity.CodTipoMovimentacaoInt);
                    if (tipoMovi != null)
                        entity.CodTipoMovimentacao = tipoMovi.RowId;

                    if (_entity != null)
                    {
                        // The movement's date and amount are copied along with the resolved
                        // references. Columns outside this list keep their stored values.
                        _entity.CodAnimal = entity.CodAnimal;
                        _entity.DatMovimentacao = entity.DatMovimentacao;
                        _entity.CodTipoMovimentacao = entity.CodTipoMovimentacao;
                        _entity.VlrEnvolvido = entity.VlrEnvolvido;
                        _entity.CodMovimentacaoAnimal = entity.CodMovimentacaoAnimal;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _movimentacaoAnimalRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _movimentacaoAnimalRepository.Context.AddAsync(entity);
                    }
                }

                // The whole table is committed in one `SaveChangesAsync`. It is also the point at
                // which `MovimentacaoAnimalMotivo` lookups can start to see these rows.
                await _movimentacaoAnimalRepository.Context.SaveChangesAsync();
            }
        }

        // These counters are shared with the other tables' methods, so after a full run
        // `QtdItensSinc` holds the total received across every table processed.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
        infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
        await _hubContext.Clients.All
            .GetProgressSync(infoProgressSync);

        await _hubContext.Clients.All
            .GetProgressItensSync(infoSynchronizationDictionary);
    }
}
