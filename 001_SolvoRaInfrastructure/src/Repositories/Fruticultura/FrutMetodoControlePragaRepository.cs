using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutMetodoControlePraga entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutMetodoControlePragaRepository(SolvoRaDbContext context) : Repository<FrutMetodoControlePraga>(context) { }
