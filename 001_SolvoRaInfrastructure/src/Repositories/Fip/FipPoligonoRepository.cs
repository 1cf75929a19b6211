using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fip;

/// <summary>
/// Repository for FipPoligono entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FipPoligonoRepository(SolvoRaDbContext context) : Repository<FipPoligono>(context) { }
