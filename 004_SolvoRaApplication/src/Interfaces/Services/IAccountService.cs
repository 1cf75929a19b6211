/*
 * Declares account operations: authenticate a login request, build the current user's result by
 * id, and look up a user id by login, returned as nullable.
 */
using SolvoRa.Application.Requests.Autenticacao;
using SolvoRa.Application.Results.Autenticacao;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using System;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IAccountService
    {
        Task<AuthenticationResult> Authentication(AutenticacaoRequest request);

        Task<LoginResult> Me(Guid id);

        Task<Guid?> GetIdUserByLogin(string login);
    }
}
