using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Propriedade;

/// <summary>
/// Repository for PropriedadeAtividade entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PropriedadeAtividadeRepository(SolvoRaDbContext context) : Repository<PropriedadeAtividade>(context) { }
