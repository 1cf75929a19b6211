using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for Irrigacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class IrrigacaoRepository(SolvoRaDbContext context) : Repository<Irrigacao>(context) { }
