using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for Especie entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class EspecieRepository(SolvoRaDbContext context) : Repository<Especie>(context) { }
