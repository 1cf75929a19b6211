using SolvoRa.Domain.Entities.TabelasRateio;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Rateio;

/// <summary>
/// Repository for RateioItem entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class RateioItemRepository(SolvoRaDbContext context) : Repository<RateioItem>(context) { }
