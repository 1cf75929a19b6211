/*
 * AnaliseSwot repository; adds no members and only passes its context to Repository.
 */
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Analise;

internal class AnaliseSwotRepository(SolvoRaDbContext context) : Repository<AnaliseSwot>(context)
{
}
