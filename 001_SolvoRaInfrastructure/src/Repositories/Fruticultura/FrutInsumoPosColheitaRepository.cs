using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutInsumoPosColheita entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutInsumoPosColheitaRepository(SolvoRaDbContext context) : Repository<FrutInsumoPosColheita>(context) { }
