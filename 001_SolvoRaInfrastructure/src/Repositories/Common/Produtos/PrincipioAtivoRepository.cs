/*
 * PrincipioAtivo repository; declares no members of its own, only passing its context to
 * Repository.
 */
using SolvoRa.Domain.Entities.Produtos;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common.Produtos;

internal class PrincipioAtivoRepository(SolvoRaDbContext context) : Repository<PrincipioAtivo>(context)
{
}
