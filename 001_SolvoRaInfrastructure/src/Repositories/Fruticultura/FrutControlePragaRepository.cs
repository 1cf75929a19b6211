using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutControlePraga entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutControlePragaRepository(SolvoRaDbContext context) : Repository<FrutControlePraga>(context) { }
