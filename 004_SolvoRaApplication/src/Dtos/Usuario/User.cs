/*
 * Extends the ASP.NET Core Identity user so that its Id is a Guid, and adds profile fields that
 * are all nullable and may be absent.
 */
using Microsoft.AspNetCore.Identity;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Usuario
{
    public class User : IdentityUser<Guid>
    {
        public int? CodUsuario { get; set; }
        public string? UfRegional { get; set; }
        public string? Cpf { get; set; }
        public string? Token { get; set; }
        public string? Nome { get; set; } = default!;
    }
}
