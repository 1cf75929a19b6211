using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCorteHisValoresAnimais entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCorteHisValoresAnimaisRepository(SolvoRaDbContext context) : Repository<OvCorteHisValoresAnimais>(context) { }
