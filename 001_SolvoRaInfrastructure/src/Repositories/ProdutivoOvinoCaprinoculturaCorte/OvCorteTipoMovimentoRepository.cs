using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCorteTipoMovimento entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCorteTipoMovimentoRepository(SolvoRaDbContext context) : Repository<OvCorteTipoMovimento>(context) { }
