using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCorteFase entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCorteFaseRepository(SolvoRaDbContext context) : Repository<OvCorteFase>(context) { }
