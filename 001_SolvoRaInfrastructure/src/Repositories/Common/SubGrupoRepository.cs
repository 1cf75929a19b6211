using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de sub grupos.
/// </summary>
internal class SubGrupoRepository(SolvoRaDbContext context) : Repository<SubGrupo>(context) { }
