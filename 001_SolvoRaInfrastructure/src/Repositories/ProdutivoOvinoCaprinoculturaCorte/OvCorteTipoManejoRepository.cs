using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCorteTipoManejo entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCorteTipoManejoRepository(SolvoRaDbContext context) : Repository<OvCorteTipoManejo>(context) { }
