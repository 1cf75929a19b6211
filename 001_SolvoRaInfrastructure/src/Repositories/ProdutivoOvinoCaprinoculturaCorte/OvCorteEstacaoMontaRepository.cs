using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCorteEstacaoMonta entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCorteEstacaoMontaRepository(SolvoRaDbContext context) : Repository<OvCorteEstacaoMonta>(context) { }
