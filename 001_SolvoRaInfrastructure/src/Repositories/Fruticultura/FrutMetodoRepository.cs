using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutMetodo entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutMetodoRepository(SolvoRaDbContext context) : Repository<FrutMetodo>(context) { }
