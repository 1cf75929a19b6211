using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutProcessoPosColheita entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutProcessoPosColheitaRepository(SolvoRaDbContext context) : Repository<FrutProcessoPosColheita>(context) { }
