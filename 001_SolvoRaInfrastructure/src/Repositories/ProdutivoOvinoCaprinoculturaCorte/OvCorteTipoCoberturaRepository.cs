using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCorteTipoCobertura entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCorteTipoCoberturaRepository(SolvoRaDbContext context) : Repository<OvCorteTipoCobertura>(context) { }
