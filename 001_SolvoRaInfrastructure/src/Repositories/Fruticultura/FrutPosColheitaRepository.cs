using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutPosColheita entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutPosColheitaRepository(SolvoRaDbContext context) : Repository<FrutPosColheita>(context) { }
