using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for AnaliseLeite entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class AnaliseLeiteRepository(SolvoRaDbContext context) : Repository<AnaliseLeite>(context) { }
