using SolvoRa.Domain.Entities.Produtos;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common.Produtos;

/// <summary>
/// Repository for GrupoProdutos entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class GrupoProdutosRepository(SolvoRaDbContext context) : Repository<GrupoProdutos>(context) { }
