using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for Comercializacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class ComercializacaoRepository(SolvoRaDbContext context) : Repository<Comercializacao>(context) { }
