using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for VisitaIndicadorOvLeite entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class VisitaIndicadorOvLeiteRepository(SolvoRaDbContext context) : Repository<VisitaIndicadorOvLeite>(context) { }
