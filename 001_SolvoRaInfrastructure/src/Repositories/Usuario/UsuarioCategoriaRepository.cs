using SolvoRa.Domain.Entities.Usuario;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Usuario;

/// <summary>
/// Repository for UsuarioCategoria entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class UsuarioCategoriaRepository(SolvoRaDbContext context) : Repository<UsuarioCategoria>(context) { }
