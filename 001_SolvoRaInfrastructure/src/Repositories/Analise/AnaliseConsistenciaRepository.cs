using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Analise;

/// <summary>
/// Repositório da consistencia.
/// </summary>
internal class AnaliseConsistenciaRepository(SolvoRaDbContext context) : Repository<AnaliseConsistencia>(context)
{
}
