using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteHisValoresAnimais entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteHisValoresAnimaisRepository(SolvoRaDbContext context) : Repository<OvLeiteHisValoresAnimais>(context) { }
