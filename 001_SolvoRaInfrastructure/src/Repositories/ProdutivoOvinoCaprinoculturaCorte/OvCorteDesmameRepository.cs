using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCorteDesmame entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCorteDesmameRepository(SolvoRaDbContext context) : Repository<OvCorteDesmame>(context) { }
