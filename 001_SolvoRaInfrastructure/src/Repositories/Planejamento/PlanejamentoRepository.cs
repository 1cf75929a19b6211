using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Planejamento;

/// <summary>
/// Repository for Planejamento entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PlanejamentoRepository(SolvoRaDbContext context) : Repository<Domain.Entities.Planejamento.Planejamento>(context) { }
