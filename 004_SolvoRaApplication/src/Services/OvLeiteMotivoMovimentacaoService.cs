/*
 * A service that lists, creates, updates and deletes movement-reason records through a generic
 * repository, using Mapster to copy between DTOs and entities. Create and update stamp audit
 * fields with the user from the DTO before saving through the repository's context, while delete
 * is left entirely to the repository.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;

namespace SolvoRa.Application.Services
{
    internal class OvLeiteMotivoMovimentacaoService : IOvLeiteMotivoMovimentacaoService
    {
        private readonly IRepository<OvLeiteMotivoMovimentacao> _repository;
        public OvLeiteMotivoMovimentacaoService(IRepository<OvLeiteMotivoMovimentacao> repository)
        {
            _repository = repository;
        }

        public async Task<List<OvLeiteMotivoMovimentacaoDto>> GetAllOvLeiteMotivoMovimentacao()
        {
            // Mapster maps the full repository result into DTOs in one call.
            return (await _repository.GetAll()).Adapt<List<OvLeiteMotivoMovimentacaoDto>>();
        }

        public async Task<CreateOvLeiteMotivoMovimentacaoDto> CreateOvLeiteMotivoMovimentacao(Guid idPropriedade, CreateOvLeiteMotivoMovimentacaoDto dto)
        {
            var entity = dto.Adapt<OvLeiteMotivoMovimentacao>();
            // A RowId sent by the client is kept, and a new one is generated only when it is
            // empty.
            if (entity.RowId == Guid.Empty) entity.RowId = Guid.NewGuid();
            entity.DatInclusao = BrasiliaTime.Now;
            // Inclusion and alteration audit fields start with the same user, and the record
            // starts active.
            entity.CodUsuarioInclusao = dto.User;
            entity.DatAlteracao = BrasiliaTime.Now;
            entity.CodUsuarioAlteracao = dto.User;
            entity.Ativo = true;
            await _repository.Context.AddAsync(entity);
            await _repository.Context.SaveChangesAsync();
            return dto;
        }

        public async Task<UpdateOvLeiteMotivoMovimentacaoDto> UpdateOvLeiteMotivoMovimentacao(Guid id, UpdateOvLeiteMotivoMovimentacaoDto dto)
        {
            // Both the route id and the body RowId must agree and be non-empty, so one record
            // cannot be edited under another's id.
            if (id == Guid.Empty || id != dto.RowId)
                throw new Exception("Erro ao alterar OvLeiteMotivoMovimentacao.");

            var entity = await _repository.GetById(id);
            // If no record matches, nothing is saved and the DTO is still returned without an
            // error.
            if (entity != null)
            {
                // Mapster copies the DTO's values onto the loaded entity in place, leaving
                // inclusion audit fields untouched unless the DTO carries them.
                dto.Adapt(entity);
                entity.DatAlteracao = BrasiliaTime.Now;
                entity.CodUsuarioAlteracao = dto.User;
                _repository.Entity.Update(entity);
                await _repository.Context.SaveChangesAsync();
            }
            return dto;
        }

        public async Task DeleteOvLeiteMotivoMovimentacao(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }
    }
}
