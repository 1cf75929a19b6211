using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCortePesagem entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCortePesagemRepository(SolvoRaDbContext context) : Repository<OvCortePesagem>(context) { }
