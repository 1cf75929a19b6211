/*
 * Reads, creates, updates and deletes PisciSistemaProd records through the injected generic
 * repository, mapping between entities and DTOs with Mapster. Create and update write inside an
 * explicit transaction on the repository's context. They commit after SaveChangesAsync and roll
 * back on any exception before rethrowing it. Both return the DTO they were given, not the stored
 * entity.
 */
using SolvoRa.Application.Dtos.PisciSistemaProd;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Pisicultura;
using Mapster;

namespace SolvoRa.Application.Services;

internal class PisciSistemaProdService(IRepository<PisciSistemaProd> repository) : IPisciSistemaProdService
{
    private readonly IRepository<PisciSistemaProd> _repository = repository;

    public async Task<List<PisciSistemaProdDto>> GetAllPisciSistemaProd()
    {
        return (await _repository.GetAll()).Adapt<List<PisciSistemaProdDto>>();
    }

    public async Task<PisciSistemaProdDto> GetById(Guid id)
    {
        return (await _repository.GetById(id)).Adapt<PisciSistemaProdDto>();
    }

    /// <summary>
    /// Método para criar os registros das PisciSistemaProd no banco de dados
    /// </summary>
    public async Task<CreatePisciSistemaProdDto> CreatePisciSistemaProd(Guid idPropriedade, CreatePisciSistemaProdDto dto)
    {
        var entity = dto.Adapt<PisciSistemaProd>();
        // The transaction is begun before AddAsync so that a failed SaveChangesAsync can be rolled
        // back. The using declaration disposes it when the method returns.
        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            await _repository.Context.AddAsync(entity);
            await _repository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            // Only the message is carried into the new exception; the original type and stack
            // trace are dropped.
            throw new Exception(ex.Message);
        }
        return dto;
    }

    /// <summary>
    /// Método para deletar um PisciSistemaProd lógicamente
    /// </summary>
    public async Task DeletePisciSistemaProd(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }

    /// <summary>
    /// Método para alterar os registros no banco de dados
    /// </summary>
    public async Task<UpdatePisciSistemaProdDto> UpdatePisciSistemaProd(Guid id, UpdatePisciSistemaProdDto dto)
    {
        // Rejects an empty id, or one that differs from the DTO's RowId, before any transaction is
        // opened.
        if (id == Guid.Empty || id != dto.RowId)
            throw new Exception("Erro ao alterar PisciSistemaProd.");

        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            var entity = await _repository.GetById(id);
            // When no entity matches the id, nothing is saved or committed, and the unchanged DTO
            // is still returned.
            if (entity is not null)
            {
                entity.CodPisciSistemaProd = dto.CodPisciSistemaProd;
                entity.DscSistemaProd = dto.DscSistemaProd;
                _repository.Entity.Update(entity);
                await _repository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
        return dto;
    }
}
