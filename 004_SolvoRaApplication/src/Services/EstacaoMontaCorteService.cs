/*
 * Creates, lists, updates and deletes cattle breeding seasons (CorteEstacaoMonta) for a property.
 * Create and list both convert the incoming property id through GetPropriedadeTecnicoId, so rows
 * are stored and queried under the same CodPropriedade value. Writes run inside an explicit
 * transaction on the repository's context. On any error it is rolled back and a new plain
 * Exception carrying only the original message is thrown. Both write methods return the DTO they
 * received, not the saved entity.
 */
using Microsoft.EntityFrameworkCore;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using Mapster;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Application.Dtos.EstacaoMontaCorte;

namespace SolvoRa.Application.Services;

internal class EstacaoMontaCorteService : IEstacaoMontaCorteService
{
    private readonly IRepository<CorteEstacaoMonta> _repository;

    public EstacaoMontaCorteService(IRepository<CorteEstacaoMonta> repository)
    {
        _repository = repository;
    }

    public async Task<CreateEstacaoMontaCorteDto> CreateEstacaoMontaCorte(Guid idPropriedade,CreateEstacaoMontaCorteDto dto)
    {
        var entity = dto.Adapt<CorteEstacaoMonta>();
        // This lookup runs before the transaction is opened, so it is not part of it.
        entity.CodPropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        // Inicia a transacao para criacao da estacao de monta
        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            // Inclusion and alteration audit fields start with the same user; the two DateTime.Now
            // calls use local time and may differ by a few ticks.
            entity.DatInclusao = DateTime.Now;
            entity.CodUsuarioInclusao = dto.User;
            entity.DatAlteracao = DateTime.Now;
            entity.CodUsuarioAlteracao = dto.User;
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

    public async Task DeleteEstacaoMontaCorte(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }

    public async Task<List<EstacaoMontaCorteDto>> GetAllEstacaoMontaCorte(Guid idPropriedade)
    {
        var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        // No-tracking read of the property's rows that have no DatExclusao set.
        return (await _repository.Entity.AsNoTracking().Where(x => x.CodPropriedade == propriedadeTecnicoId && x.DatExclusao == null).ToListAsync()).Adapt<List<EstacaoMontaCorteDto>>();
    }

    public async Task<UpdateEstacaoMontaCorteDto> UpdateEstacaoMontaCorte(Guid id,UpdateEstacaoMontaCorteDto dto)
    {
        // Verifica se a estacao de monta pode ser alterada
        if (id == Guid.Empty || id != dto.RowId)
        {
            throw new Exception("Erro ao alterar EstacaoMontaCorte.");
        }

        // Inicia a transacao para alteracao da estacao de monta
        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            var estacaoMontaCorte = await _repository.GetById(id);
            // If no row has this id, nothing is saved and the transaction is never committed. It
            // is disposed by the using declaration, and the unchanged dto is still returned.
            if (estacaoMontaCorte != null)
            {
                // Only the dates, the name and the alteration audit fields are overwritten;
                // inclusion fields and the property code keep their stored values.
                estacaoMontaCorte.DatInicio = dto.DAT_INICIO;
                estacaoMontaCorte.DatTermino = dto.DAT_TERMINO;
                estacaoMontaCorte.NmEstacaoMonta = dto.NM_ESTACAO_MONTA;
                estacaoMontaCorte.DatAlteracao = DateTime.Now;
                estacaoMontaCorte.CodUsuarioAlteracao = dto.User;
                _repository.Entity.Update(estacaoMontaCorte);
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
