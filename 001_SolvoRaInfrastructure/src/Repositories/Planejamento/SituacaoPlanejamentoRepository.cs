using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Planejamento;

/// <summary>
/// Repository for SituacaoPlanejamento entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class SituacaoPlanejamentoRepository(SolvoRaDbContext context) : Repository<SituacaoPlanejamento>(context) { }
