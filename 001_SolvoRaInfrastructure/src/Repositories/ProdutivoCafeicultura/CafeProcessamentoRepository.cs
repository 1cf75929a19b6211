using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for CafeProcessamento entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CafeProcessamentoRepository(SolvoRaDbContext context) : Repository<CafeProcessamento>(context) { }
