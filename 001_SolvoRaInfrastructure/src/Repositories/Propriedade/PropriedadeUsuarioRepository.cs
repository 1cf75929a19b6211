using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Propriedade;

/// <summary>
/// Repository for PropriedadeUsuario entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PropriedadeUsuarioRepository(SolvoRaDbContext context) : Repository<PropriedadeUsuario>(context) { }
