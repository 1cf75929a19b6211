using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for Animal entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class AnimalRepository(SolvoRaDbContext context) : Repository<Animal>(context) { }
