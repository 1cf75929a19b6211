using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using Microsoft.Extensions.Configuration;
using Microsoft.IdentityModel.Tokens;
using SolvoRa.Application.Dtos.Usuario;


namespace SolvoRa.Application.Services
{
    /// <summary>
    /// Serviço de geração de tokens JWT da aplicação.
    /// Utiliza a seção "Authentication" da configuração para acessar as configurações de segurança.
    /// </summary>
    public class JwtService
    {
        private readonly IConfiguration _configuration;
        private readonly IConfigurationSection _sections;

        public JwtService(IConfiguration configuration)
        {
            _configuration = configuration;
            _sections = _configuration.GetSection("Authentication");
        }

        /// <summary>
        /// Cria autenticação JWT para o usuário fornecido.
        /// </summary>
        /// <param name="user">Usuário a ser autenticado</param>
        /// <returns>Tupla contendo o token JWT e a data de expiração</returns>
        public Tuple<string, DateTime> CreateAuthentication(User user)
        {
            var claims = GetClaims(user);
            var signingCredentials = GetSigningCredentials();
            var tokenOptions = GenerateTokenOptions(signingCredentials, claims);

            return Tuple.Create(new JwtSecurityTokenHandler().WriteToken(tokenOptions), tokenOptions.ValidTo);
        }

        /// <summary>
        /// Obtém as credenciais de assinatura para o token JWT.
        /// </summary>
        /// <returns>Credenciais de assinatura</returns>
        /// <exception cref="InvalidOperationException">Lançada quando a chave de assinatura não está configurada</exception>
        private SigningCredentials GetSigningCredentials()
        {
            var issuerSigningKey = _sections.GetSection("JWT:IssuerSigningKey").Value
                                   ?? throw new InvalidOperationException(
                                       "GetSigningCredentials: JWT 'IssuerSigningKey' not found.");
            var secret = Encoding.UTF8.GetBytes(issuerSigningKey);
            var securitySecret = new SymmetricSecurityKey(secret);

            return new SigningCredentials(securitySecret, SecurityAlgorithms.HmacSha256);
        }

        /// <summary>
        /// Obtém as claims (declarações) para o token JWT.
        /// </summary>
        /// <param name="user">Usuário</param>
        /// <returns>Lista de claims</returns>
        /// <exception cref="InvalidOperationException">Lançada quando o usuário não possui nome de usuário</exception>
        private static List<Claim> GetClaims(User user)
        {
            var username = user.UserName ?? throw new InvalidOperationException("GetClaims: userName not found.");
            return new List<Claim>
            {
                new(ClaimTypes.NameIdentifier, user.Id.ToString()),
                new(ClaimTypes.Name, username)
            };
        }

        /// <summary>
        /// Gera as opções do token JWT.
        /// </summary>
        /// <param name="signingCredentials">Credenciais de assinatura</param>
        /// <param name="claims">Lista de claims</param>
        /// <returns>Token JWT</returns>
        private JwtSecurityToken GenerateTokenOptions(SigningCredentials signingCredentials,
            List<Claim> claims)
        {
            var claimsList = claims;
            var issuer = _sections["Jwt:Issuer"]!;
            var audience = _sections["Jwt:Audience"]!;
            return new JwtSecurityToken(
                issuer: issuer,
                audience: audience,
                claims: claimsList,
                expires: DateTime.UtcNow.AddDays(1),
                signingCredentials: signingCredentials);
        }
    }
}
