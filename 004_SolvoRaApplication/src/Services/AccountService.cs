/*
 * Signs a user in against a remote login endpoint, or against the locally stored Identity
 * credentials when the network probe fails, and then issues a JWT through JwtService.
 * Authentication first probes connectivity and stores the outcome in onLine, which
 * AuthenticationInternal later reads to decide whether a password mismatch fails or overwrites the
 * stored password. After a remote login succeeds, or in test mode, the database connection is
 * switched to the user's login. Register then copies the returned profile into both the Usuario
 * table and the Identity user store, and AuthenticationInternal checks the password and builds the
 * token. Me and GetIdUserByLogin read Identity users back.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Autenticacao;
using SolvoRa.Application.Results.Autenticacao;
using SolvoRa.Domain.Consts;
using SolvoRa.Domain.Entities.Usuario;
using SolvoRa.Domain.Resources;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    public class AccountService : IAccountService
    {
        /// <summary>
        /// Set to the same UserManager instance as _userManager in the constructor;
        /// AuthenticationInternal uses it for the password remove and add calls.
        /// </summary>
        private UserManager<User> clo;

        private readonly JwtService _jwtService;
        private readonly ILogger<AccountService> _logger;
        private readonly DataBaseService _dataBaseService;
        private readonly UserManager<User> _userManager;
        private readonly IRepository<Usuario> _usuarioRepository;
        private readonly IConfiguration _configuration;
        /// <summary>
        /// Per-instance result of the connectivity probe, written at the start of each
        /// Authentication call and read by AuthenticationInternal, so the probe must run before
        /// that method on the same instance.
        /// </summary>
        private bool onLine;

        public AccountService(JwtService jwtService, ILogger<AccountService> logger, DataBaseService dataBaseService, UserManager<User> userManager, IConfiguration configuration, IRepository<Usuario> usuarioRepository)
        {
            clo = userManager;
            _jwtService = jwtService;
            _logger = logger;
            _dataBaseService = dataBaseService;
            _userManager = clo;
            _usuarioRepository = usuarioRepository;
            _configuration = configuration;
        }

        /// <summary>
        /// Failures inside the main try leave as a plain Exception: an InvalidOperationException
        /// keeps its message, and any other exception is logged and gets MSG_0002 prefixed to its
        /// message.
        /// </summary>
        public async Task<AuthenticationResult> Authentication(AutenticacaoRequest request)
        {
            try
            {
                using var client = new HttpClient();

                // ResponseHeadersRead lets the call complete once headers arrive, without
                // buffering the body; any exception, such as a DNS failure or timeout, leaves
                // onLine false.
                var response = await client.GetAsync("https://www.google.com", HttpCompletionOption.ResponseHeadersRead);

                onLine = response.IsSuccessStatusCode;
            }
            catch
            {
                onLine = false;
            }

            try
            {
                // Test mode skips the remote service: the username serves as the login, the
                // password is stored as the token, and the user is registered locally with that
                // password.
                if (request.Test)
                {
                    var autenticacaoResult = new AutenticacaoResult
                    {
                        Data = new Data()
                    };
                    autenticacaoResult.Data.Login = request.Username;
                    autenticacaoResult.Data.Token = request.Password;
                    await _dataBaseService.SetConnectionString(request.Username);        

                    request.IdGuid = await Register(autenticacaoResult, request.Password);

                    return await AuthenticationInternal(request);
                }

                // Offline, only the local Identity store is consulted; a failed check becomes an
                // exception, which the general catch wraps with MSG_0002.
                if (!onLine)
                {
                    await _dataBaseService.SetConnectionString(request.Username);
                    var authenticationResult = await AuthenticationInternal(request);

                    if (authenticationResult.IsAuthenticationSuccessful)
                    {
                        return authenticationResult;
                    }

                    throw new Exception("Usuário ou senha inválidos");
                }

                // The environment variable takes precedence over configuration; if both are
                // missing this throws, and the whitespace check below handles a value that is
                // present but blank.
                var baseAddres = Environment.GetEnvironmentVariable("ASPNETCORE_BaseAddresSolvora")
                        ?? _configuration.GetSection("BaseAddresSolvora").Value ?? throw new InvalidOperationException("Base Address Solvora not found.");

                if (string.IsNullOrWhiteSpace(baseAddres))
                {
                    throw new InvalidOperationException("BaseAddressSolvora not found in appsettings.json.");
                }

                var httpClient = new HttpClient
                {
                    BaseAddress = new Uri(baseAddres)
                };
                var version = _configuration["Version"] ?? string.Empty;

                // Credentials and the app version are sent as request headers on a GET rather than
                // in a body.
                httpClient.DefaultRequestHeaders.Add("user", request.Username);
                httpClient.DefaultRequestHeaders.Add("password", request.Password);
                httpClient.DefaultRequestHeaders.Add("Versao", version);
                httpClient.DefaultRequestHeaders.Add("ContentType", "application/json");

                // Waits synchronously for the response; a non-success status makes
                // EnsureSuccessStatusCode throw, which the general catch logs and wraps.
                var response = httpClient.GetAsync($"{baseAddres}/solvora/sincronia/login").Result;

                _logger.LogInformation("Account Service response: {response}", response);

                response.EnsureSuccessStatusCode();

                byte[] responseBytes = await response.Content.ReadAsByteArrayAsync();
                string jsonString = Encoding.UTF8.GetString(responseBytes);

                var responseContent = JsonConvert.DeserializeObject<AutenticacaoResult>(jsonString);
                                    
                // All four conditions must hold; otherwise the first app message in the response,
                // or an empty string, becomes the exception text, and with an empty text the
                // general catch yields just MSG_0002.
                if (responseContent != null &&
                    responseContent.Data != null &&
                    !string.IsNullOrWhiteSpace(request.Password) &&
                    !string.IsNullOrWhiteSpace(responseContent.Data.Login))
                {
                    // The connection string is set before Register so that the Usuario insert and
                    // the Identity lookups run against the database selected for this login.
                    await _dataBaseService.SetConnectionString(responseContent.Data.Login);

                    request.IdGuid = await Register(responseContent, request.Password);

                    return await AuthenticationInternal(request);
                }
                else
                {
                    _logger.LogError("Solvora sincronia login: " + responseContent?.Messages?.App?.FirstOrDefault()?.Text);

                    throw new Exception(responseContent?.Messages?.App?.FirstOrDefault()?.Text ?? "");
                }
            }
            catch (InvalidOperationException ex)
            {
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception in Account Service Login: {Message}", ex.Message);
                string messageError = MessagesInfo.MSG_0002;

                if (!string.IsNullOrWhiteSpace(ex.Message))
                {
                    messageError = $"{messageError} - {ex.Message}";
                }

                throw new Exception(messageError, ex);

            }
        }

        public async Task<Guid?> GetIdUserByLogin(string login)
        {
            // Both sides are lowercased and trimmed, so " Ana " matches a stored "ana"; null is
            // returned when no user matches.
            var user = await _userManager.Users.FirstOrDefaultAsync(x => x.UserName != null && x.UserName.ToLower().Trim() == login.ToLower().Trim());

            return user?.Id;
        }

        public async Task<LoginResult> Me(Guid id)
        {
            // FirstAsync throws when no user has this id, whereas GetIdUserByLogin returns null in
            // that case.
            var user = await _userManager.Users.FirstAsync(x => x.Id == id);

            var result = new LoginResult(
                    dscNome: user.Nome,
                    email: user.Email,
                    phoneNumber: user.PhoneNumber,
                    rowId: id,
                    siglaUF: user.UfRegional,
                    codUsuario: user.CodUsuario
                    );

            return result;
        }

        private async Task<AuthenticationResult> AuthenticationInternal(AutenticacaoRequest request)
        {
            // A missing user throws instead of returning a failed result, so callers see it
            // through the general catch in Authentication.
            var user = await _userManager.FindByNameAsync(request.Username) ??
               throw new Exception("Usuário " + request.Username + " não encontrado no offline");

            // Online, a mismatch means the password just accepted remotely (or supplied in test
            // mode) replaces the stored one, so later offline logins use it; offline, a mismatch
            // returns a failed result without a token.
            if (!await _userManager.CheckPasswordAsync(user, request.Password))
            {
                if (!onLine)
                {
                    return new AuthenticationResult(false, "Usuário ou senha inválidos");
                }

                var result = await clo.RemovePasswordAsync(user);

                if (!result.Succeeded)
                {
                    throw new Exception("Erro ao remover senha no offline");
                }

                await clo.AddPasswordAsync(user, request.Password);
            }

            var auth = _jwtService.CreateAuthentication(user);

            return new AuthenticationResult(true, string.Empty, auth.Item1, CommonConsts.AuthenticationType, request.IdGuid, auth.Item2);
        }

        private async Task<Guid> Register(AutenticacaoResult user, string password)
        {
            try
            {
                // A missing or unparsable RowId gets a freshly generated Guid, which then serves
                // as RowId and as both audit user codes.
                if (!Guid.TryParse(user?.Data?.RowId, out Guid idGuid))
                {
                    idGuid = Guid.NewGuid();
                }

                // Matches on RowId or on login; an existing row is left as it is and is not
                // updated with the new profile data.
                var existUsuario = await _usuarioRepository.Entity.FirstOrDefaultAsync(x => x.RowId == idGuid
                    || x.Username == user.Data.Login);

                if (existUsuario is null)
                {
                    var usuario = new Usuario
                    {
                        CodUsuario = (long)user?.Data?.CodUsuario.GetValueOrDefault(),
                        DscNome = user?.Data?.Nome,
                        Username = user?.Data?.Login,
                        NumCpf = user?.Data?.Cpf,
                        Ativo = true,
                        Discriminator = "USUARIO",
                        Email = user?.Data?.Email,
                        RowId = idGuid,
                        CodUsuarioInclusao = idGuid,
                        CodUsuarioAlteracao = idGuid
                    };

                    await _usuarioRepository.Entity.AddAsync(usuario);
                    await _usuarioRepository.SaveAsync();
                }

                var _user = new User();
                _user.Id = idGuid;
                _user.Cpf = user?.Data?.Cpf;
                _user.Nome = user?.Data?.Nome;
                _user.Email = user?.Data?.Email;
                _user.Token = user?.Data?.Token;
                _user.UserName = user?.Data?.Login;
                _user.CodUsuario = user?.Data?.CodUsuario.GetValueOrDefault();
                // Only the first UfRegional entry is kept; an empty list gives null.
                _user.UfRegional = user
                    ?.Data
                    ?.UfRegional
                    ?.FirstOrDefault()
                ;

                // The Identity user is created only when none has this login, so an existing user
                // keeps its own Id and profile, and that Id can differ from the idGuid returned
                // below.
                var existUser = await _userManager.Users.AsNoTracking().AnyAsync(x => x.UserName == _user.UserName);

                if (!existUser)
                {
                    var createUserResult = await _userManager.CreateAsync(_user, password);

                    // Creation failures, such as rejected passwords, are only logged; Register
                    // still returns the id, and AuthenticationInternal then throws because it
                    // cannot find the user by name.
                    if (!createUserResult.Succeeded)
                    {
                        foreach (var error in createUserResult.Errors.Select(x => x.Description))
                        {
                            _logger.LogError("Exception in Account Service Register: {error}", error);
                        }
                    }   
                }

                return idGuid;
            }
            catch (Exception ex)
            {
                // Only the message is carried into the new exception; the general catch in
                // Authentication then logs it and prefixes MSG_0002.
                throw new Exception(ex.Message);
            }
        }
    }
}
