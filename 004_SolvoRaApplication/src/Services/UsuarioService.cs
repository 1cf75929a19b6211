/*
 * Manages users through a generic repository: create, read, update, delete and a check for
 * duplicate CPF. Create and update open an explicit database transaction on the repository's
 * context, save, and then commit. On failure they roll back and rethrow. Reads and deletes
 * delegate to the repository, and the results are mapped to DTOs with Mapster.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Usuario;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    public class UsuarioService : IUsuarioService
    {
        private readonly IRepository<Usuario> _repository;

        public UsuarioService(IRepository<Usuario> repository)
        {
            _repository = repository;
        }

        public async Task<Guid> Create(UsuarioRequest request)
        {
            // The whole request is mapped onto a new entity, so every field Mapster matches by
            // name is copied.
            var entity = request.Adapt<Usuario>();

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
                // The rethrown exception is a plain Exception carrying only the original message;
                // the original type and inner exception are not kept.
                throw new Exception(ex.Message);
            }

            // RowId is read after the save and commit, so it holds the value the entity has once
            // persisted.
            return entity.RowId;
        }

        public async Task<bool> Delete(Guid id, Guid userId)
        {
            return await _repository.Delete(id, userId);
        }

        public async Task<List<UsuarioReturnGridDto>> GetAll()
        {
            var usuario = await _repository.GetAll();
            return usuario.Adapt<List<UsuarioReturnGridDto>>();
        }

        public async Task<UsuarioReturnDto> GetById(Guid id)
        {
            var reposne = await _repository.GetById(id);
            return reposne.Adapt<UsuarioReturnDto>();
        }

        public async Task<bool> Update(Guid id, UsuarioRequest request)
        {
            using var transaction = await _repository.Context.Database.BeginTransactionAsync();
            try
            {

                // A mismatch between the route id and the body RowId returns false. The
                // transaction is then disposed by the using declaration without a commit, and
                // nothing has been written.
                if (id != request.RowId) return false;

                // This query is tracked, so the property assignments below are detected by the
                // context when it saves.
                var entityDb = await _repository.Entity.FirstOrDefaultAsync(x => x.RowId == id);

                if (entityDb is null) return false;

                entityDb.DscNome = request.DscNome;
                entityDb.NumCpf = request.NumCpf;
                entityDb.Email = request.Email;
                entityDb.PhoneNumber = request.PhoneNumber;
                entityDb.Username = request.Username;
                entityDb.CodUsuarioAlteracao = request.User;
                entityDb.DatAlteracao = BrasiliaTime.Now;

                // Update marks every property of the entity as modified, so all columns are
                // written, not only the seven assigned above.
                _repository.Context.Update(entityDb);
                // Saves synchronously inside the async method; the commit that follows makes the
                // change durable.
                _repository.Context.SaveChanges();
                await transaction.CommitAsync();

                return true;
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
        }

        public async Task<bool> VerificarExisteCPF(string cpf, string uid)
        {
            // A null or empty CPF counts as not existing, without any query.
            if (string.IsNullOrEmpty(cpf)) return false;

            Guid? guidUid = null;

            // The uid is used only when it is a valid Guid; an empty value, the literal
            // "undefined" or unparsable text leaves guidUid null. In that case no user is excluded
            // from the search.
            if (!string.IsNullOrEmpty(uid) && uid != "undefined" && Guid.TryParse(uid, out Guid v))
                guidUid = v;


            try
            {
                // Only dashes and dots are removed. For example, "123.456.789-09" becomes
                // "12345678909", and the query matches rows stored in either form. Spaces or other
                // separators are left in place.
                var cpfSomenteNumero = cpf.Replace("-", "").Replace(".", "");

                // The RowId comparison excludes the user being edited, so saving a user with their
                // own CPF does not report a duplicate.
                return await _repository.Entity.AsNoTracking().AnyAsync(w => (w.NumCpf == cpf || w.NumCpf == cpfSomenteNumero) && w.RowId != guidUid);
            }
            catch (Exception ex)
            {

                // Unlike Create and Update, this keeps the original exception as the inner
                // exception.
                throw new Exception("Error VerificaExisteCPF", ex);
            }
        }
    }
}
