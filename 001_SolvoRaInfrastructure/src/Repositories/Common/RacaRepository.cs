using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de raças.
/// </summary>
internal class RacaRepository(SolvoRaDbContext context) : Repository<Raca>(context) { }
