using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for VisitaIndicadorOvCorte entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class VisitaIndicadorOvCorteRepository(SolvoRaDbContext context) : Repository<VisitaIndicadorOvCorte>(context) { }
