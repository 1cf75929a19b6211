using SolvoRa.Domain.Entities.PlanoAcao;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Planejamento;

/// <summary>
/// Repository for PlanoAcao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PlanoAcaoRepository(SolvoRaDbContext context) : Repository<PlanoAcao>(context) { }
