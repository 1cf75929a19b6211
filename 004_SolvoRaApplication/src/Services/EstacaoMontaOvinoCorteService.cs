/*
 * Manages breeding seasons for sheep and goat production (OvCorteEstacaoMonta) per property:
 * create, list, update and delete. Property ids are translated with GetPropriedadeTecnicoId both
 * before storing and before filtering, so a season created under one property id is listed under
 * that same id. Writes use an explicit transaction on the repository context, roll back on error
 * and rethrow a plain Exception holding only the message. Only the mapped DTO fields are written;
 * no audit date or user fields are set here.
 */
using Microsoft.EntityFrameworkCore;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using Mapster;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Application.Dtos.EstacaoMontaOvinoCorte;

namespace SolvoRa.Application.Services;

internal class EstacaoMontaOvinoCorteService : IEstacaoMontaOvinoCorteService
{
    private readonly IRepository<OvCorteEstacaoMonta> _repository;

    public EstacaoMontaOvinoCorteService(IRepository<OvCorteEstacaoMonta> repository)
    {
        _repository = repository;
    }

    public async Task<CreateEstacaoMontaOvinoCorteDto> CreateEstacaoMontaOvinoCorte(Guid idPropriedade, CreateEstacaoMontaOvinoCorteDto dto)
    {
        var entity = dto.Adapt<OvCorteEstacaoMonta>();
        // Resolved before the transaction opens, so this lookup is not part of it.
        entity.CodPropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);

        // Inicia a transacao para criacao da estacao de monta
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

    public async Task DeleteEstacaoMontaOvinoCorte(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }

    public async Task<List<EstacaoMontaOvinoCorteDto>> GetAllEstacaoMontaOvinoCorte(Guid idPropriedade)
    {
        var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        // No-tracking read of the property's rows whose DatExclusao is still null.
        return (await _repository.Entity.AsNoTracking().Where(x => x.CodPropriedade == propriedadeTecnicoId && x.DatExclusao == null).ToListAsync()).Adapt<List<EstacaoMontaOvinoCorteDto>>();
    }

    public async Task<UpdateEstacaoMontaOvinoCorteDto> UpdateEstacaoMontaOvinoCorte(Guid id, UpdateEstacaoMontaOvinoCorteDto dto)
    {
        // Verifica se a estacao de monta pode ser alterada
        if (id == Guid.Empty || id != dto.RowId)
        {
            throw new Exception("Erro ao alterar EstacaoMontaOvinoCorte.");
        }

        // Inicia a transacao para alteracao da estacao de monta
        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            var estacaoMontaCorte = await _repository.GetById(id);
            // If the row is not found, nothing is written and the uncommitted transaction is
            // disposed by the using declaration. The dto comes back unchanged.
            if (estacaoMontaCorte != null)
            {
                estacaoMontaCorte.NmEstacaoMonta = dto.NM_ESTACAO_MONTA;
                estacaoMontaCorte.DatInicio = dto.DAT_INICIO;
                estacaoMontaCorte.DatTermino = dto.DAT_TERMINO;
                // Update marks the loaded entity as modified, so SaveChangesAsync writes it within
                // the open transaction.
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
