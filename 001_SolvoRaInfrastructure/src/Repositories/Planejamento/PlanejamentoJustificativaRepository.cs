using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Planejamento;

/// <summary>
/// Repository for PlanejamentoJustificativa entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PlanejamentoJustificativaRepository(SolvoRaDbContext context) : Repository<PlanejamentoJustificativa>(context) { }
