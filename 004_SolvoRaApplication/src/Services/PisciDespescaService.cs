using SolvoRa.Application.Dtos.PisciDespesca;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Pisicultura;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

internal class PisciDespescaService(IRepository<PisciDespesca> repository) : IPisciDespescaService
{
    private readonly IRepository<PisciDespesca> _repository = repository;

    /// <summary>
    /// Método para criar os registros das PisciDespesca no banco de dados
    /// </summary>
    /// <param name="dto">Objeto do tipo PisciDespesca</param>
    /// <returns>Retorna o objeto gravado</returns>
    /// <exception cref="Exception"></exception>
    public async Task<CreatePisciDespescaDto> CreatePisciDespesca(Guid idPropriedade, CreatePisciDespescaDto dto)
    {
        var entity = dto.Adapt<PisciDespesca>();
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
    /// Método para deletar um PisciDespesca lógicamente
    /// </summary>
    /// <param name="id">Id do PisciDespesca</param>
    /// <param name="userId">Id do usuário logado</param>
    public async Task DeletePisciDespesca(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }

    /// <summary>
    /// Método que busca os PisciDespesca dos lotes ativos da propriedade no banco de dados
    /// </summary>
    /// <returns>Retorna uma lista dos itens PisciDespesca</returns>
    public async Task<List<PisciDespescaDto>> GetAllPisciDespesca(Guid idPropriedade)
    {
        var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        return (await _repository.Entity
             .AsNoTracking()
             .Include(d => d.CodLoteNavigation.PisciBiometria)
             .Where(x => x.DatExclusao == null && x.CodLoteNavigation.CodPropriedade == propriedadeTecnicoId && x.CodLoteNavigation.CodStatus == 1 && x.CodLoteNavigation.DatExclusao == null)
             .ToArrayAsync()).Adapt<List<PisciDespescaDto>>();
    }

    public async Task<List<PisciDespescaDto>> GetDespescasLotesFinalizado(Guid idPropriedade)
    {
        var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        return (await _repository.Entity
            .AsNoTracking()
            .Include(d => d.CodLoteNavigation.PisciBiometria)
            .Where(x => x.DatExclusao == null && x.CodLoteNavigation.CodPropriedade == propriedadeTecnicoId && x.
                                       CodLoteNavigation.CodStatus == 2 && x.CodLoteNavigation.DatExclusao == null)
            .ToArrayAsync()).Adapt<List<PisciDespescaDto>>();
    }

    /// <summary>
    /// Método para alterar os registros no banco de dados
    /// </summary>
    /// <param name="id">Id do PisciDespesca</param>
    /// <param name="dto">Objeto do tipo PisciDespesca</param>
    /// <returns>Retorna o objeto alterado</returns>
    /// <exception cref="Exception"></exception>
    public async Task<UpdatePisciDespescaDto> UpdatePisciDespesca(Guid id, UpdatePisciDespescaDto dto)
    {
        if (id == Guid.Empty || id != dto.RowId)
            throw new Exception("Erro ao alterar OvLeiteLoteProducao.");

        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            var entity = await _repository.GetById(id);
            if (entity is not null)
            {
                entity.CodPisciLote = dto.CodPisciLote;
                entity.DatSaida = dto.DatSaida;
                entity.FlgKiloPGrama = dto.FlgKiloPGrama;
                entity.NuAnimaisDespescado = dto.NuAnimaisDespescado;
                entity.NuPesoFinal = dto.NuPesoFinal;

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
