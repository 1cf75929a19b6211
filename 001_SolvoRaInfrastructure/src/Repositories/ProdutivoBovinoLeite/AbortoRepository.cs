using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for Aborto entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class AbortoRepository(SolvoRaDbContext context) : Repository<Aborto>(context) { }
