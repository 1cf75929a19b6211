using SolvoRa.Domain.Entities.TabelasRateio;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Rateio;

/// <summary>
/// Repository for RateioItemObservacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class RateioItemObservacaoRepository(SolvoRaDbContext context) : Repository<RateioItemObservacao>(context) { }
