using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Pisicultura;

/// <summary>
/// Repository for PisciEspecie entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PisciEspecieRepository(SolvoRaDbContext context) : Repository<PisciEspecie>(context) { }
