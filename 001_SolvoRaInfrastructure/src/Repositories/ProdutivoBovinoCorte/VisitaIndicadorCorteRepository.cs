using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for VisitaIndicadorCorte entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class VisitaIndicadorCorteRepository(SolvoRaDbContext context) : Repository<VisitaIndicadorCorte>(context) { }
