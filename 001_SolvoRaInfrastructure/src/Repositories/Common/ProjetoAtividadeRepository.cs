using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repository for ProjetoAtividade entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class ProjetoAtividadeRepository(SolvoRaDbContext context) : Repository<ProjetoAtividade>(context) { }
