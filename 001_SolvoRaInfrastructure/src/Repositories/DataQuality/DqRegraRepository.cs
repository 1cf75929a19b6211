using SolvoRa.Domain.Entities.DataQuality;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.DataQuality;

/// <summary>
/// Repositório de regras.
/// </summary>
internal class DqRegraRepository(SolvoRaDbContext context) : Repository<DqRegra>(context) { }
