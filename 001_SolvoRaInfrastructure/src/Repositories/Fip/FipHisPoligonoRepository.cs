using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fip;

/// <summary>
/// Repository for FipHisPoligono entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FipHisPoligonoRepository(SolvoRaDbContext context) : Repository<FipHisPoligono>(context) { }
