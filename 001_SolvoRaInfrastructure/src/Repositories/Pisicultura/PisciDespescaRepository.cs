using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Pisicultura;

/// <summary>
/// Repository for PisciDespesca entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PisciDespescaRepository(SolvoRaDbContext context) : Repository<PisciDespesca>(context) { }
