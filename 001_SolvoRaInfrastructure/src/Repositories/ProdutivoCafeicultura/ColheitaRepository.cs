using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for Colheita entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class ColheitaRepository(SolvoRaDbContext context) : Repository<Colheita>(context) { }
