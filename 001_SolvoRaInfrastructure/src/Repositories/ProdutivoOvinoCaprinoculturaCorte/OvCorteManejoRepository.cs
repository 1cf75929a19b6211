using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCorteManejo entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCorteManejoRepository(SolvoRaDbContext context) : Repository<OvCorteManejo>(context) { }
