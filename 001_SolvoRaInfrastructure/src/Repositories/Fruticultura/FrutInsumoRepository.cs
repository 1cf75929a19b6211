using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutInsumo entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutInsumoRepository(SolvoRaDbContext context) : Repository<FrutInsumo>(context) { }
