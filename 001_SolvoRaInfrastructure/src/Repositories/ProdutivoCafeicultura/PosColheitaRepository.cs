using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for PosColheita entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PosColheitaRepository(SolvoRaDbContext context) : Repository<PosColheita>(context) { }
