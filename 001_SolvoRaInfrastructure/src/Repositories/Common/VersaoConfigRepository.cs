using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de versões.
/// </summary>
internal class VersaoConfigRepository(SolvoRaDbContext context) : Repository<VersaoConfig>(context) { }
