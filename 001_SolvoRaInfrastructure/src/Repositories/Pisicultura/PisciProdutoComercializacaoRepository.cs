using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Pisicultura;

/// <summary>
/// Repository for PisciProdutoComercializacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PisciProdutoComercializacaoRepository(SolvoRaDbContext context) : Repository<PisciProdutoComercializacao>(context) { }
