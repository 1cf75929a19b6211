using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de culturas.
/// </summary>
internal class CulturaRepository(SolvoRaDbContext context) : Repository<Cultura>(context) { }
