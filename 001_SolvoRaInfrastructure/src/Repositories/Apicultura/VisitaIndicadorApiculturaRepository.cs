using SolvoRa.Domain.Entities.Apicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Apicultura;

/// <summary>
/// Repositório de indicador.
/// </summary>
internal class VisitaIndicadorApiculturaRepository(SolvoRaDbContext context) : Repository<VisitaIndicadorApicultura>(context)
{
}
