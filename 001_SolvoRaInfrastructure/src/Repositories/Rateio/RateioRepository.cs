using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Rateio;

/// <summary>
/// Repository for Rateio entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class RateioRepository(SolvoRaDbContext context) : Repository<Domain.Entities.TabelasRateio.Rateio>(context) { }
