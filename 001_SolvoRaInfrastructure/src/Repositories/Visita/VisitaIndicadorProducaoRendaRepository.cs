using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Visita;

/// <summary>
/// Repository for VisitaIndicadorProducaoRenda entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class VisitaIndicadorProducaoRendaRepository(SolvoRaDbContext context) : Repository<VisitaIndicadorProducaoRenda>(context) { }
