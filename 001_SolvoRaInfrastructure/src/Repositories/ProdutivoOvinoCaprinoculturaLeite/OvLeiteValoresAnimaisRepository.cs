using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteValoresAnimais entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteValoresAnimaisRepository(SolvoRaDbContext context) : Repository<OvLeiteValoresAnimais>(context) { }
