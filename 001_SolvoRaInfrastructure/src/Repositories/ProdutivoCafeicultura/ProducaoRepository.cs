using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for Producao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class ProducaoRepository(SolvoRaDbContext context) : Repository<Producao>(context) { }
