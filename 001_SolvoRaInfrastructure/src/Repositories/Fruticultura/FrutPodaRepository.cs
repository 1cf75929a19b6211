using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutPoda entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutPodaRepository(SolvoRaDbContext context) : Repository<FrutPoda>(context) { }
