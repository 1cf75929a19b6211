using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Visita;

/// <summary>
/// Repository for VisitaIndicadorLeite entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class VisitaIndicadorLeiteRepository(SolvoRaDbContext context) : Repository<VisitaIndicadorLeite>(context) { }
