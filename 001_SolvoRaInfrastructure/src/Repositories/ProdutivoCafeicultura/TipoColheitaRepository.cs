using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for TipoColheita entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoColheitaRepository(SolvoRaDbContext context) : Repository<TipoColheita>(context) { }
