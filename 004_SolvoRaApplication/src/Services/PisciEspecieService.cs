using SolvoRa.Application.Dtos.PisciEspecie;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Pisicultura;
using Mapster;

namespace SolvoRa.Application.Services;

internal class PisciEspecieService(IRepository<PisciEspecie> repository) : IPisciEspecieService
{
    private readonly IRepository<PisciEspecie> _repository = repository;

    /// <summary>
    /// Método que busca todos os PisciEspecie no banco de dados
    /// </summary>
    /// <returns>Retorna uma lista de todos os itens PisciEspecie</returns>
    public async Task<List<PisciEspecieDto>> GetAllPisciEspecie(Guid idPropriedade)
    {
        return (await _repository.GetAll()).Adapt<List<PisciEspecieDto>>();
    }

    /// <summary>
    /// Método para criar os registros das PisciEspecie no banco de dados
    /// </summary>
    public async Task<CreatePisciEspecieDto> CreatePisciEspecie(Guid idPropriedade, CreatePisciEspecieDto dto)
    {
        var entity = dto.Adapt<PisciEspecie>();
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
            throw new Exception(ex.Message);
        }
        return dto;
    }

    /// <summary>
    /// Método para deletar um PisciEspecie lógicamente
    /// </summary>
    public async Task DeletePisciEspecie(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }

    /// <summary>
    /// Método para alterar os registros no banco de dados
    /// </summary>
    public async Task<UpdatePisciEspecieDto> UpdatePisciEspecie(Guid id, UpdatePisciEspecieDto dto)
    {
        if (id == Guid.Empty || id != dto.RowId)
            throw new Exception("Erro ao alterar PisciEspecie.");

        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            var entity = await _repository.GetById(id);
            if (entity is not null)
            {
                entity.CodPisciEspecie = dto.CodPisciEspecie;
                entity.NmEspecie = dto.NmEspecie;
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
