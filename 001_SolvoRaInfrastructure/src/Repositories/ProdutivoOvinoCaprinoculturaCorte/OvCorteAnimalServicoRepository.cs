using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCorteAnimalServico entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCorteAnimalServicoRepository(SolvoRaDbContext context) : Repository<OvCorteAnimalServico>(context) { }
