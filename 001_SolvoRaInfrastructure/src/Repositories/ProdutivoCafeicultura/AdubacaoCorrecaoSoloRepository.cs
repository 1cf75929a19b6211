using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for AdubacaoCorrecaoSolo entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class AdubacaoCorrecaoSoloRepository(SolvoRaDbContext context) : Repository<AdubacaoCorrecaoSolo>(context) { }
