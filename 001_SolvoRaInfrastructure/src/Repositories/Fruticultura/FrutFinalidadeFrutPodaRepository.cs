using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutFinalidadeFrutPoda entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutFinalidadeFrutPodaRepository(SolvoRaDbContext context) : Repository<FrutFinalidadeFrutPoda>(context) { }
