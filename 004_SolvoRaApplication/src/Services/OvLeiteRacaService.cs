/*
 * Maintains the breed catalogue through a generic repository. Reads map every row to DTOs with
 * Mapster. Inserts get audit stamps and an active flag, updates are copied onto the loaded entity,
 * and deletes go straight to the repository.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;

namespace SolvoRa.Application.Services;

/// <summary>
/// Keeps the breed catalogue: lists it and creates, updates and deletes its rows.
/// </summary>
class OvLeiteRacaService : IOvLeiteRacaService
{
    private readonly IRepository<OvLeiteRaca> _repository;
    public OvLeiteRacaService(IRepository<OvLeiteRaca> repository)
    {
        _repository = repository;
    }

    public async Task<CreateOvLeiteRacaDto> CreateOvLeiteRaca(Guid idPropriedade, CreateOvLeiteRacaDto dto)
    {
        var entity = dto.Adapt<OvLeiteRaca>();
        // A RowId mapped from the DTO is kept; only an empty one gets a fresh Guid, so the caller
        // may choose the key.
        if (entity.RowId == Guid.Empty) entity.RowId = Guid.NewGuid();
        entity.DatInclusao = BrasiliaTime.Now;
        // Creation fills both the inclusion and the change audit pairs with the same user, so a
        // new row reads as last changed by its creator.
        entity.CodUsuarioInclusao = dto.User;
        entity.DatAlteracao = BrasiliaTime.Now;
        entity.CodUsuarioAlteracao = dto.User;
        entity.Ativo = true;
        await _repository.Context.AddAsync(entity);
        await _repository.Context.SaveChangesAsync();
        // The incoming DTO is returned, not the saved entity, so a RowId generated above is not
        // reported back.
        return dto;
    }

    public async Task DeleteOvLeiteRaca(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }

    public async Task<List<OvLeiteRacaDto>> GetAllOvLeiteRaca()
    {
        var listaResult = await _repository.GetAll();
        return listaResult.Adapt<List<OvLeiteRacaDto>>();
    }

    public async Task<UpdateOvLeiteRacaDto> UpdateOvLeiteRaca(Guid id, UpdateOvLeiteRacaDto dto)
    {
        // The id must be non-empty and equal the DTO's RowId; otherwise a generic Exception is
        // thrown before any database access.
        if (id == Guid.Empty || id != dto.RowId)
            throw new Exception("Erro ao alterar OvLeiteRaca.");

        var entity = await _repository.GetById(id);
        // An unknown id is not an error: nothing is saved and the DTO is still returned.
        if (entity != null)
        {
            // Mapster copies the DTO's fields onto the tracked entity in place; after that, only
            // the change audit pair is overwritten.
            dto.Adapt(entity);
            entity.DatAlteracao = BrasiliaTime.Now;
            entity.CodUsuarioAlteracao = dto.User;
            _repository.Entity.Update(entity);
            await _repository.Context.SaveChangesAsync();
        }
        return dto;
    }
}
