using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for Rendimento entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class RendimentoRepository(SolvoRaDbContext context) : Repository<Rendimento>(context) { }
