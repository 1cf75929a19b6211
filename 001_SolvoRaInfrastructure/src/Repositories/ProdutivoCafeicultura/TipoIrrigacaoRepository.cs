using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for TipoIrrigacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoIrrigacaoRepository(SolvoRaDbContext context) : Repository<TipoIrrigacao>(context) { }
