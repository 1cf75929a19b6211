using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Indicador;

/// <summary>
/// Repository for IndicadorConfig entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class IndicadorConfigRepository(SolvoRaDbContext context) : Repository<IndicadorConfig>(context) { }
