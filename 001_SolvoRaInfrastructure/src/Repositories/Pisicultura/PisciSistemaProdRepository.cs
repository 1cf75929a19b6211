using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Pisicultura;

/// <summary>
/// Repository for PisciSistemaProd entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PisciSistemaProdRepository(SolvoRaDbContext context) : Repository<PisciSistemaProd>(context) { }
