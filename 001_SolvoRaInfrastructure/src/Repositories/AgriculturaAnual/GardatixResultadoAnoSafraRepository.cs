using SolvoRa.Domain.Entities.AgriculturaAnual;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.AgriculturaAnual;

/// <summary>
/// Repository for GardatixResultadoAnoSafra entities; all behaviour comes from the generic base.
/// </summary>
internal class GardatixResultadoAnoSafraRepository(SolvoRaDbContext context) : Repository<GardatixResultadoAnoSafra>(context)
{
}
