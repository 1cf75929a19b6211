using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Indicador;

/// <summary>
/// Repository for Indicador entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class IndicadorRepository(SolvoRaDbContext context) : Repository<Domain.Entities.Common.Indicador>(context) { }
