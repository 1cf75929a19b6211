/*
 * AtividadeIndicador repository; declares no members of its own, only passing its context to
 * Repository.
 */
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Atividade;

internal class AtividadeIndicadorRepository(SolvoRaDbContext context) : Repository<AtividadeIndicador>(context)
{
}
