using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for OperacaoAdubacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OperacaoAdubacaoRepository(SolvoRaDbContext context) : Repository<OperacaoAdubacao>(context) { }
