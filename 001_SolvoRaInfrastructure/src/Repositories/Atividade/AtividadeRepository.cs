using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Atividade;

/// <summary>
/// The entity type is fully qualified because the namespace
/// SolvoRa.Infrastructure.Repositories.Atividade shadows the entity name Atividade.
/// </summary>
internal class AtividadeRepository(SolvoRaDbContext context) : Repository<Domain.Entities.Atividade.Atividade>(context)
{
}
