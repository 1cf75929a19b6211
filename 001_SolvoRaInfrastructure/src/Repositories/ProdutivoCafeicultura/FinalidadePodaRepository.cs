using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for FinalidadePoda entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FinalidadePodaRepository(SolvoRaDbContext context) : Repository<FinalidadePoda>(context) { }
