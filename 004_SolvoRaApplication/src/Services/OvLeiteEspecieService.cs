/*
 * Maps OvLeiteEspecie records between entity and DTO forms through a generic repository. Reads
 * return every row GetAll yields as DTOs. Creation fills identity, audit and active fields before
 * saving, updates copy the DTO onto the loaded entity, and deletion is left entirely to the
 * repository. Create and update save through the repository's shared context, so they also persist
 * any other changes pending on it.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace SolvoRa.Application.Services
{
    internal class OvLeiteEspecieService : IOvLeiteEspecieService
    {
        private readonly IRepository<OvLeiteEspecie> _repository;

        public OvLeiteEspecieService(IRepository<OvLeiteEspecie> repository)
        {
            _repository = repository;
        }

        public async Task<List<OvLeiteEspecieDto>> GetAllOvLeiteEspecie()
        {
            var result = await _repository.GetAll();

            return result.Adapt<List<OvLeiteEspecieDto>>();
        }

        public async Task<CreateOvLeiteEspecieDto> CreateOvLeiteEspecie(Guid idPropriedade, CreateOvLeiteEspecieDto dto)
        {
            var entity = dto.Adapt<OvLeiteEspecie>();
            // A RowId supplied by the caller is kept, and only an empty one gets a fresh Guid.
            if (entity.RowId == Guid.Empty) entity.RowId = Guid.NewGuid();
            // The inclusion and alteration stamps read the clock separately, so they can differ by
            // a few ticks.
            entity.DatInclusao = BrasiliaTime.Now;
            entity.CodUsuarioInclusao = dto.User;
            entity.DatAlteracao = BrasiliaTime.Now;
            entity.CodUsuarioAlteracao = dto.User;
            entity.Ativo = true;
            await _repository.Context.AddAsync(entity);
            await _repository.Context.SaveChangesAsync();
            return dto;
        }

        public async Task<UpdateOvLeiteEspecieDto> UpdateOvLeiteEspecie(Guid id, UpdateOvLeiteEspecieDto dto)
        {
            // The route id must be non-empty and equal the body's RowId, otherwise the call fails
            // before anything is loaded.
            if (id == Guid.Empty || id != dto.RowId)
                throw new Exception("Erro ao alterar OvLeiteEspecie.");

            var entity = await _repository.GetById(id);
            // When no row has this id, nothing is saved and the DTO is still returned unchanged.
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

        public async Task DeleteOvLeiteEspecie(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }
    }
}
