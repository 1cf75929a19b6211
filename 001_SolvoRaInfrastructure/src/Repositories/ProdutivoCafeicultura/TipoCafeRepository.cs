using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for TipoCafe entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoCafeRepository(SolvoRaDbContext context) : Repository<TipoCafe>(context) { }
