using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteAnimal entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteAnimalRepository(SolvoRaDbContext context) : Repository<OvLeiteAnimal>(context) { }
