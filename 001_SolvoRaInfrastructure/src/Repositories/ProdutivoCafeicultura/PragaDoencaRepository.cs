using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for PragaDoenca entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PragaDoencaRepository(SolvoRaDbContext context) : Repository<PragaDoenca>(context) { }
