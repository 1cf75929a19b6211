/*
 * AtividadeItem repository; adds no members and only passes its context to Repository.
 */
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Atividade;

internal class AtividadeItemRepository(SolvoRaDbContext context) : Repository<AtividadeItem>(context)
{
}
