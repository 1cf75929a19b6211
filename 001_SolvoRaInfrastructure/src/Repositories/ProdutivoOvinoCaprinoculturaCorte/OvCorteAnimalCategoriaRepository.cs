using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCorteAnimalCategoria entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCorteAnimalCategoriaRepository(SolvoRaDbContext context) : Repository<OvCorteAnimalCategoria>(context) { }
