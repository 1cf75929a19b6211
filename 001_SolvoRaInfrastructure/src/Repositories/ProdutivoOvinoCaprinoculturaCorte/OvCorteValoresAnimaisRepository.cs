using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCorteValoresAnimais entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCorteValoresAnimaisRepository(SolvoRaDbContext context) : Repository<OvCorteValoresAnimais>(context) { }
