using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutFinalidadePoda entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutFinalidadePodaRepository(SolvoRaDbContext context) : Repository<FrutFinalidadePoda>(context) { }
