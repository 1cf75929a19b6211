using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Visita;

/// <summary>
/// Repository for RelVisitaIndicador entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class RelVisitaIndicadorRepository(SolvoRaDbContext context) : Repository<RelVisitaIndicador>(context) { }
