using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for TipoPosColheita entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoPosColheitaRepository(SolvoRaDbContext context) : Repository<TipoPosColheita>(context) { }
