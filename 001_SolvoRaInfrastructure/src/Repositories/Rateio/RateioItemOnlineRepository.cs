using SolvoRa.Domain.Entities.TabelasRateio;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Rateio;

/// <summary>
/// Repository for RateioItemOnline entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class RateioItemOnlineRepository(SolvoRaDbContext context) : Repository<RateioItemOnline>(context) { }
