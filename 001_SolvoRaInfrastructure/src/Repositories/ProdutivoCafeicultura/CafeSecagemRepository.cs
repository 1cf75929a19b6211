using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for CafeSecagem entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CafeSecagemRepository(SolvoRaDbContext context) : Repository<CafeSecagem>(context) { }
