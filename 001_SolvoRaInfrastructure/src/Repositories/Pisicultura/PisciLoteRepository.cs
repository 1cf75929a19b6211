using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Pisicultura;

/// <summary>
/// Repository for PisciLote entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PisciLoteRepository(SolvoRaDbContext context) : Repository<PisciLote>(context) { }
