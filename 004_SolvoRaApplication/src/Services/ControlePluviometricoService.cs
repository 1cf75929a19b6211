/*
 * Reads and writes rainfall records for a property through a single repository. Each operation
 * first maps the incoming property id to the technical key stored in CodPropriedade, except the
 * insert branch of the update, which takes CodPropriedade straight from the dto. Writes run inside
 * an explicit database transaction that is committed after SaveChangesAsync and rolled back on any
 * error. The error is then rethrown as a plain Exception carrying only the message. Reads skip
 * rows that have DatExclusao set and turn off change tracking.
 */
using SolvoRa.Application.Dtos.ControlePluviometrico;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

internal class ControlePluviometricoService : IControlePluviometricoService
{
  private readonly IRepository<ControlePluviometrico> _repository;

  public ControlePluviometricoService(IRepository<ControlePluviometrico> repository)
  {
    _repository = repository;
  }

  public async Task DeleteControlePluviometrico(Guid id, Guid userId)
  {
    await _repository.Delete(id, userId);
  }

  public async Task<CreateControlePluviometricoDto> CreateControlePluviometrico(Guid idPropriedade, CreateControlePluviometricoDto dto)
  {
    Guid propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

    using Microsoft.EntityFrameworkCore.Storage.IDbContextTransaction transaction = await _repository.Context.Database.BeginTransactionAsync();

    try
    {
      // An empty RowId is replaced with a fresh Guid, but the method returns the caller's dto
      // object, so that dto still carries the empty value.
      var entity = new ControlePluviometrico
      {
        Ativo = true,
        CodPropriedade = propriedadeTecnicoId,
        DatControle = dto.DatControle,
        Volume = dto.Volume,
        RowId = dto.RowId == Guid.Empty ? Guid.NewGuid() : dto.RowId
      };

      await _repository.Entity.AddAsync(entity);
      await _repository.Context.SaveChangesAsync();
      await transaction.CommitAsync();
    }
    catch (Exception ex)
    {
      await transaction.RollbackAsync();
      throw new Exception(ex.Message);
    }

    return dto;
  }

  public async Task<List<ControlePluviometricoDto>> GetAllControlePluviometrico(Guid idPropriedade)
  {
    Guid propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

    return (await _repository.Entity
                  .AsNoTracking()
                  .Where(w => w.CodPropriedade == propriedadeTecnicoId && w.DatExclusao == null)
                  .OrderBy(o => o.DatControle)
                  .ToListAsync()).Adapt<List<ControlePluviometricoDto>>();
  }

  public async Task<List<ControlePluviometricoDto>> GetControlePluviometricoPorReferencia(Guid idPropriedade, DateTime datReferencia)
  {
    Guid propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

    List<ControlePluviometrico> entities = new();
    // Builds one entry for every day of datReferencia's month, whatever its day or time; for
    // example, February 2024 gives 2024-02-01 to 2024-02-29, so diasMes is 29.
    DateTime primeiroDia = new(datReferencia.Year, datReferencia.Month, 1);

    DateTime ultimoDia = new(datReferencia.Year, datReferencia.Month,
                            DateTime.DaysInMonth(datReferencia.Year, datReferencia.Month));

    var diasMes = (ultimoDia.Subtract(primeiroDia)).Days + 1;
    List<DateTime> datControle = new();

    for (var i = 0; i < diasMes; i++)
    {
      datControle.Add(primeiroDia.AddDays(i));

      DateTime dt = datControle[i];

      // Runs one query per day, and DatControle must equal midnight of that day exactly, so a
      // stored value that has a time part is not found.
      ControlePluviometrico? entity = await _repository.Entity
                                      .AsNoTracking()
                                      .Where(w => w.CodPropriedade == propriedadeTecnicoId
                                         && w.DatControle == dt && w.DatExclusao == null)
                                      .FirstOrDefaultAsync();

      // A day with no stored record gets Volume 0, a new RowId and a null
      // CodControlePluviometrico, so the caller can tell unsaved days apart; these placeholder
      // entries are never written to the database.
      var controle = new ControlePluviometrico
      {
        DatControle = dt,
        Volume = entity is not null ? entity.Volume : 0,
        RowId = entity is not null ? entity.RowId : Guid.NewGuid(),
        CodPropriedade = propriedadeTecnicoId,
        CodControlePluviometrico = entity is null ? null : entity.DatControle == dt ? entity.CodControlePluviometrico : null
      };
      entities.Add(controle);
    }

    return entities.Adapt<List<ControlePluviometricoDto>>();
  }

  public async Task<UpdateControlePluviometricoDto> UpdateControlePluviometrico(Guid id, UpdateControlePluviometricoDto dto)
  {
    // The route id must be non-empty and match the dto's RowId; otherwise the method throws before
    // any transaction starts.
    if (id == Guid.Empty || id != dto.RowId)
    {
      throw new Exception("Erro ao alterar ControlePluviometrico.");
    }

    using Microsoft.EntityFrameworkCore.Storage.IDbContextTransaction transaction = await _repository.Context.Database.BeginTransactionAsync();

    try
    {
      var result = await _repository.GetById(id);
      if (result is not null)
      {
        result.Volume = dto.Volume;
        result.DatControle = dto.DatControle;
        _repository.Entity.Update(result);
      }
      else
      {
        // When no row is found for id, the update becomes an insert with RowId set to id and
        // CodPropriedade taken from the dto as given.
        result = new ControlePluviometrico
        {
          Ativo = true,
          CodPropriedade = dto.CodPropriedade,
          DatControle = dto.DatControle,
          Volume = dto.Volume,
          RowId = id
        };

        await _repository.Entity.AddAsync(result);
      }

      await _repository.Context.SaveChangesAsync();
      await transaction.CommitAsync();
    }
    catch (Exception ex)
    {
      await transaction.RollbackAsync();
      throw new Exception(ex.Message);
    }

    return dto;
  }
}
