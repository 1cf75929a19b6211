/*
 * Lists, creates, updates and deletes OvLeiteCategoriaAnimal records through a generic repository,
 * mapping between entities and DTOs with Mapster. Create and update stamp the audit dates from
 * BrasiliaTime.Now and the audit user from dto.User before saving through the repository's
 * context, while delete is left entirely to the repository.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;

namespace SolvoRa.Application.Services
{
    internal class OvLeiteCategoriaAnimalService : IOvLeiteCategoriaAnimalService
    {
        private readonly IRepository<OvLeiteCategoriaAnimal> _repository;

        public OvLeiteCategoriaAnimalService(IRepository<OvLeiteCategoriaAnimal> repository) {
            _repository = repository;
        }

        public async Task<List<OvLeiteCategoriaAnimalDto>> GetAllOvLeiteCategoriaAnimal()
        {
            var entities = await _repository.GetAll();

            // Sorting by DscNome happens after GetAll returns, and only then is the list mapped to
            // DTOs.
            return entities.OrderBy(o => o.DscNome).Adapt<List<OvLeiteCategoriaAnimalDto>>();
        }

        public async Task<CreateOvLeiteCategoriaAnimalDto> CreateOvLeiteCategoriaAnimal(Guid idPropriedade, CreateOvLeiteCategoriaAnimalDto dto)
        {
            var entity = dto.Adapt<OvLeiteCategoriaAnimal>();
            // A RowId supplied in the dto is kept. An empty one gets a new Guid, but because the
            // input dto is returned, the caller never sees that generated id.
            if (entity.RowId == Guid.Empty) entity.RowId = Guid.NewGuid();
            entity.DatInclusao = BrasiliaTime.Now;
            entity.CodUsuarioInclusao = dto.User;
            entity.DatAlteracao = BrasiliaTime.Now;
            entity.CodUsuarioAlteracao = dto.User;
            entity.Ativo = true;
            await _repository.Context.AddAsync(entity);
            await _repository.Context.SaveChangesAsync();
            return dto;
        }

        public async Task<UpdateOvLeiteCategoriaAnimalDto> UpdateOvLeiteCategoriaAnimal(Guid id, UpdateOvLeiteCategoriaAnimalDto dto)
        {
            // The id must be non-empty and match dto.RowId, or an exception is thrown before any
            // lookup.
            if (id == Guid.Empty || id != dto.RowId)
                throw new Exception("Erro ao alterar OvLeiteCategoriaAnimal.");

            var entity = await _repository.GetById(id);
            // If no record has this id, nothing is saved, yet the dto is still returned.
            if (entity != null)
            {
                dto.Adapt(entity);
                entity.DatAlteracao = BrasiliaTime.Now;
                entity.CodUsuarioAlteracao = dto.User;
                _repository.Entity.Update(entity);
                await _repository.Context.SaveChangesAsync();
            }
            return dto;
        }

        public async Task DeleteOvLeiteCategoriaAnimal(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }
    }
}
