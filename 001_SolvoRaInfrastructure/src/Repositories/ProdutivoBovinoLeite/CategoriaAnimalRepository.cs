using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for CategoriaAnimal entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CategoriaAnimalRepository(SolvoRaDbContext context) : Repository<CategoriaAnimal>(context) { }
