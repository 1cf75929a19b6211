using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for TipoPoda entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoPodaRepository(SolvoRaDbContext context) : Repository<TipoPoda>(context) { }
