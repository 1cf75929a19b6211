using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for Poda entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PodaRepository(SolvoRaDbContext context) : Repository<Poda>(context) { }
