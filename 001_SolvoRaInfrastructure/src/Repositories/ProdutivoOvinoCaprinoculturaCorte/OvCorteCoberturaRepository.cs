using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCorteCobertura entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCorteCoberturaRepository(SolvoRaDbContext context) : Repository<OvCorteCobertura>(context) { }
