using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fip;

/// <summary>
/// Repository for FipAreaEstrategia entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FipAreaEstrategiaRepository(SolvoRaDbContext context) : Repository<FipAreaEstrategia>(context) { }
