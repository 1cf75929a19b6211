using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutPraga entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutPragaRepository(SolvoRaDbContext context) : Repository<FrutPraga>(context) { }
