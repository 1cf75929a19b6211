/*
 * Handles action plans (PlanoAcao) and their statuses, using Mapster to map between requests or
 * DTOs and entities. Create and update write through the repository's EF Core context inside an
 * explicit transaction. Reads go either through the repository's GetAll/GetById or through LINQ
 * queries on its entity set. The by-id and by-meta queries skip rows whose DatExclusao is set. A
 * failed write is rolled back and rethrown as a new Exception carrying only the original message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.PlanoAcao;
using SolvoRa.Domain.Entities.PlanoAcao;
using SolvoRa.Domain.Entities.Planejamento;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

internal class PlanoAcaoService : IPlanoAcaoService
{
    private readonly IRepository<PlanoAcao> _repository;
    private readonly IRepository<PlanoAcaoStatus> _planoAcaoStatusRepository;

    public PlanoAcaoService(
                        IRepository<PlanoAcao> repository,
                        IRepository<Domain.Entities.Planejamento.PlanoAcaoStatus> planoAcaoStatusRepository)
    {
        _repository = repository;
        _planoAcaoStatusRepository = planoAcaoStatusRepository;
    }

    public async Task<Guid> Create(PlanoAcaoRequest request)

    {
        var entity = request.Adapt<PlanoAcao>();

        // The transaction is opened on the same context that receives AddAsync, so
        // SaveChangesAsync runs inside it and nothing is kept unless CommitAsync is reached.
        var transaction = await _repository.Context.Database.BeginTransactionAsync();

        try
        {
            await _repository.Context.AddAsync(entity);
            await _repository.Context.SaveChangesAsync();

            // Confirma a transação
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
        finally
        {
            transaction.Dispose();
        }

        return entity.RowId;
    }

    public async Task<List<PlanoAcaoReturnDto>> GetAllPlanoAcao()
    {
        return (await _repository.GetAll()).Adapt<List<PlanoAcaoReturnDto>>();
    }

    public async Task<List<PlanoAcaoStatusReturnDto>> GetAllPlanoAcaoStatus()
    {
        return (await _planoAcaoStatusRepository.GetAll()).Adapt<List<PlanoAcaoStatusReturnDto>>();
    }

    public async Task<PlanoAcaoReturnDto> GetByIdPlanoAcao(Guid id)
    {
        // Status, meta and the meta's indicador are loaded in one query. A missing id or a
        // soft-deleted row both produce null before mapping.
        return (await _repository.Entity
                                         .AsNoTracking()
                                         .Include(x => x.CodStatusNavigation)
                                         .Include(x => x.CodMetaNavigation).ThenInclude(m => m.CodIndicadorNavigation)
                                         .Where(x => x.DatExclusao == null)
                                         .FirstOrDefaultAsync(x => x.RowId == id))
                                         .Adapt<PlanoAcaoReturnDto>();
    }

    public async Task<PlanoAcaoReturnDto> UpdateByIdPlanoAcao(Guid id, PlanoAcaoReturnDto dto)
    {
        // Unlike GetByIdPlanoAcao, this lookup does not exclude rows with DatExclusao set. It
        // loads the row untracked, so Update below attaches it and marks every property modified.
        var entity = await _repository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == id);

        if (entity == null)
        {
            throw new Exception("Plano de Ação não encontrado.");
        }

        // Copies the DTO's values onto the loaded instance rather than creating a new entity, so
        // fields the DTO maps replace the stored ones on save.
        dto.Adapt(entity);

        var transaction = await _repository.Context.Database.BeginTransactionAsync();

        try
        {
            _repository.Context.Update(entity);
            await _repository.Context.SaveChangesAsync();

            // Confirma a transação
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
        finally
        {
            transaction.Dispose();
        }

        return entity.Adapt<PlanoAcaoReturnDto>();
    }

    public async Task DeleteByIdPlanoAcao(Guid id, Guid userId)
    {
        // The existence check gives the "não encontrado" message for an unknown id before the
        // repository's Delete, which also receives the acting user's id, is called.
        var entity = await _repository.GetById(id);

        if (entity == null)
        {
            throw new Exception("Plano de Ação não encontrado.");
        }

        try
        {
            await _repository.Delete(id, userId);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    public async Task<PlanoAcaoStatusReturnDto> GetByIdPlanoAcaoStatus(Guid id)
    {
        return (await _planoAcaoStatusRepository.GetById(id)).Adapt<PlanoAcaoStatusReturnDto>();
    }

    /// <summary>
    /// Here id is a meta id compared with CodMeta. Soft-deleted plans are left out, and only the
    /// status navigation is loaded.
    /// </summary>
    public async Task<List<PlanoAcaoReturnDto>> GetPlanoAcaoByMeta(Guid id)
    {
        return (await _repository.Entity.AsNoTracking()
                                 .Include(x => x.CodStatusNavigation)
                                 .Where(w => w.CodMeta == id && w.DatExclusao == null)
                                 .ToListAsync()).Adapt<List<PlanoAcaoReturnDto>>();
    }
}
