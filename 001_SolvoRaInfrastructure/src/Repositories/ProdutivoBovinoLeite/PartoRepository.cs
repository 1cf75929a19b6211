using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for Parto entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PartoRepository(SolvoRaDbContext context) : Repository<Parto>(context) { }
