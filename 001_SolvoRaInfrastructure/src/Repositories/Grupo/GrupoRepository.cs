using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Grupo;

/// <summary>
/// Repository for Grupo entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class GrupoRepository(SolvoRaDbContext context) : Repository<Domain.Entities.Common.Grupo>(context) { }
