/*
 * Maintains the sanitary event types defined per property; each row carries the technical id the
 * repository resolves from the incoming property id. Create and update run inside an explicit
 * database transaction that is rolled back on error. The error is then rethrown as a plain
 * Exception carrying only its message. Listing returns the property's rows that have no exclusion
 * date, and delete is delegated to the repository with the acting user.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    class OvLeiteTipoEventoSanitarioService : Interfaces.Services.IOvLeiteTipoEventoSanitarioService
    {
        private readonly IRepository<OvLeiteTipoEventoSanitario> _repository;

        public OvLeiteTipoEventoSanitarioService(IRepository<OvLeiteTipoEventoSanitario> repository)
        {
            _repository = repository;
        }

        public async Task<CreateOvLeiteTipoEventoSanitarioDto> CreateOvLeiteTipoEventoSanitario(Guid idPropriedade, CreateOvLeiteTipoEventoSanitarioDto dto)
        {
            // Resolved before the transaction opens, so a failure here is not handled by the
            // rollback block below.
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            using var transaction = await _repository.Context.Database.BeginTransactionAsync();
            try
            {
                // Only the description comes from the DTO; the key is always generated here and
                // the row starts active, with no audit fields set by this method.
                var entity = new OvLeiteTipoEventoSanitario
                {
                    RowId = Guid.NewGuid(),
                    DscTipoEventoSanitario = dto.DSC_TIPO_EVENTO_SANITARIO,
                    CodPropriedade = propriedadeTecnicoId,
                    Ativo = true
                };
                await _repository.Context.AddAsync(entity);
                await _repository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new System.Exception(ex.Message);
            }
            // The returned DTO is the input, without the generated RowId.
            return dto;
        }

        public async Task DeleteOvLeiteTipoEventoSanitario(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }

        public async Task<List<OvLeiteTipoEventoSanitarioDto>> GetAllOvLeiteTipoEventoSanitario(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            // Soft-deleted rows, those with DatExclusao set, are left out.
            var listaResult = await _repository.Entity.Where(x => x.CodPropriedade == propriedadeTecnicoId && x.DatExclusao == null).AsNoTracking().ToListAsync();
            return listaResult.Adapt<List<OvLeiteTipoEventoSanitarioDto>>();
        }

        public async Task<UpdateOvLeiteTipoEventoSanitarioDto> UpdateOvLeiteTipoEventoSanitario(Guid id, UpdateOvLeiteTipoEventoSanitarioDto dto)
        {
            // An empty id, or one differing from the DTO's RowId, is rejected before the
            // transaction starts.
            if (id == Guid.Empty || id != dto.RowId)
            {
                throw new System.Exception("Erro ao alterar OvLeiteTipoEventoSanitario.");
            }

            using var transaction = await _repository.Context.Database.BeginTransactionAsync();
            try
            {
                var obj = await _repository.GetById(id);
                // When no row has the id, nothing is written, the transaction is disposed
                // uncommitted and the DTO is still returned.
                if (obj != null)
                {
                    // Only the description changes; the property key and the other columns keep
                    // their loaded values.
                    obj.DscTipoEventoSanitario = dto.DSC_TIPO_EVENTO_SANITARIO;
                    _repository.Entity.Update(obj);
                    _repository.Context.SaveChanges();
                    await _repository.Context.SaveChangesAsync();
                    await transaction.CommitAsync();
                }
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new System.Exception(ex.Message);
            }
            return dto;
        }
    }
}
