/*
 * Produto repository; adds no members and only passes its context to Repository.
 */
using SolvoRa.Domain.Entities.Produtos;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common.Produtos;

internal class ProdutoRepository(SolvoRaDbContext context) : Repository<Produto>(context)
{
}
