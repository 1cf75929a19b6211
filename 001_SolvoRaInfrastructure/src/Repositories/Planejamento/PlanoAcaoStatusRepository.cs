using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Planejamento;

/// <summary>
/// Repository for PlanoAcaoStatus entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PlanoAcaoStatusRepository(SolvoRaDbContext context) : Repository<PlanoAcaoStatus>(context) { }
