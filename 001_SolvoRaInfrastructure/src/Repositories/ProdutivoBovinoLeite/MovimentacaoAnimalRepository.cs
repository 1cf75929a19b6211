using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for MovimentacaoAnimal entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class MovimentacaoAnimalRepository(SolvoRaDbContext context) : Repository<MovimentacaoAnimal>(context) { }
