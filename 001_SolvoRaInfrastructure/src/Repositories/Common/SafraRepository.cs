using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de safras.
/// </summary>
internal class SafraRepository(SolvoRaDbContext context) : Repository<Safra>(context) { }
