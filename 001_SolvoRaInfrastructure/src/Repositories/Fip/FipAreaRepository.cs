using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fip;

/// <summary>
/// Repository for FipArea entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FipAreaRepository(SolvoRaDbContext context) : Repository<FipArea>(context) { }
