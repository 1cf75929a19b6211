/*
 * Declares async Usuario create, read, update and delete plus a CPF existence check; Create
 * returns a Guid, while Update and Delete return bool.
 */
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Requests.Usuario;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IUsuarioService
    {
        Task<List<UsuarioReturnGridDto>> GetAll();

        Task<UsuarioReturnDto> GetById(Guid id);

        Task<Guid> Create(UsuarioRequest request);

        Task<bool> Update(Guid id, UsuarioRequest request);

        Task<bool> Delete(Guid id, Guid userId);

        /// <summary>
        /// Takes uid as a string, unlike the Guid ids used by the other methods.
        /// </summary>
        Task<bool> VerificarExisteCPF(string cpf, string uid);
    }
}
