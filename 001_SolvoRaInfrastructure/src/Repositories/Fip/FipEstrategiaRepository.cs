using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fip;

/// <summary>
/// Repository for FipEstrategia entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FipEstrategiaRepository(SolvoRaDbContext context) : Repository<FipEstrategia>(context) { }
