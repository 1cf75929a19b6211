using SolvoRa.Application.Dtos.PisciLote;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Pisicultura;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

internal class PisciLoteService(IRepository<PisciLote> repository) : IPisciLoteService
{
    private readonly IRepository<PisciLote> _repository = repository;

    /// <summary>
    /// Método para criar os registros dos PisciLote no banco de dados
    /// </summary>
    /// <param name="dto">Objeto do tipo PisciLote</param>
    /// <returns>Retorna o objeto gravado</returns>
    /// <exception cref="Exception"></exception>
    public async Task<CreatePisciLoteDto> CreatePisciLote(Guid idPropriedade, CreatePisciLoteDto dto)
    {
        var entity = dto.Adapt<PisciLote>();
        entity.CodPropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);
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
    /// Método para deletar um PisciLote lógicamente
    /// </summary>
    /// <param name="id">Id do PisciLote</param>
    /// <param name="userId">Id do usuário logado</param>
    public async Task DeletePisciLote(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }

    /// <summary>
    /// Método que busca todos os PisciLote da propriedade no banco de dados
    /// </summary>
    /// <returns>Retorna uma lista de todos os itens PisciLote</returns>
    public async Task<List<PisciLoteDto>> GetAllPisciLote(Guid idPropriedade)
    {
        var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        return (await _repository.Entity.AsNoTracking()
                .Include(x => x.CodEspecieNavigation)
                .Include(d => d.PisciDespescas)
                .Include(x => x.PisciBiometria)
                .Where(z => z.DatExclusao == null && z.CodPropriedade == propriedadeTecnicoId)
                .ToListAsync()).Adapt<List<PisciLoteDto>>();
    }

    /// <summary>
    /// Método que busca um PisciLote por id
    /// </summary>
    /// <param name="codLote">Id do PisciLote</param>
    /// <returns>Retorna as informações do PisciLote</returns>
    public async Task<List<PisciLoteDto>> GetInfoLote(Guid codLote)
    {
        return (await _repository.Entity.AsNoTracking()
                .Include(x => x.PisciBiometria)
                .Include(x => x.PisciDespescas)
                .Where(f => f.RowId == codLote)
                .ToListAsync()).Adapt<List<PisciLoteDto>>();
    }

    /// <summary>
    /// Método para alterar os registros no banco de dados
    /// </summary>
    /// <param name="id">Id do PisciLote</param>
    /// <param name="dto">Objeto do tipo PisciLote</param>
    /// <returns>Retorna o objeto alterado</returns>
    /// <exception cref="Exception"></exception>
    public async Task<UpdatePisciLoteDto> UpdatePisciLote(Guid id, UpdatePisciLoteDto dto)
    {
        if (id == Guid.Empty || id != dto.RowId)
            throw new Exception("Erro ao alterar PisciLote.");

        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            var entity = await _repository.GetById(id);
            if (entity is not null)
            {
                entity.NmLote = dto.NmLote;
                entity.CodPisciEspecie = dto.CodPisciEspecie;
                entity.NuAnimais = dto.NuAnimais;
                entity.NuPesoInicial = dto.NuPesoInicial;
                entity.NuPrevPesoFinal = dto.NuPrevPesoFinal;
                entity.DatEntrada = dto.DatEntrada;
                entity.DatPrevSaida = dto.DatPrevSaida;
                entity.CodPisciSistemaProd = dto.CodPisciSistemaProd;
                entity.NuAreaTotal = dto.NuAreaTotal;
                entity.NuTanqueViveiro = dto.NuTanqueViveiro;
                entity.DatEncerramentoLote = dto.DatEncerramentoLote;
                entity.CodStatus = dto.CodStatus;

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
