using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Usuario;

/// <summary>
/// Repository for Usuario entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class UsuarioRepository(SolvoRaDbContext context) : Repository<Domain.Entities.Usuario.Usuario>(context) { }
