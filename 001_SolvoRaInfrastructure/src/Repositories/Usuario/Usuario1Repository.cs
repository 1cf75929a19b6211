using SolvoRa.Domain.Entities.Usuario;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Usuario;

/// <summary>
/// Repository for Usuario1 entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class Usuario1Repository(SolvoRaDbContext context) : Repository<Usuario1>(context) { }
