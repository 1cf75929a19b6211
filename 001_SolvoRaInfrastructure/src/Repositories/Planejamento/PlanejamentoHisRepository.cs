using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Planejamento;

/// <summary>
/// Repository for PlanejamentoHis entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PlanejamentoHisRepository(SolvoRaDbContext context) : Repository<PlanejamentoHis>(context) { }
