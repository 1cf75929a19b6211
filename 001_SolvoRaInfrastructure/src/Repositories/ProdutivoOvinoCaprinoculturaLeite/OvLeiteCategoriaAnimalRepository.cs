using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteCategoriaAnimal entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteCategoriaAnimalRepository(SolvoRaDbContext context) : Repository<OvLeiteCategoriaAnimal>(context) { }
