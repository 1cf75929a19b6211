using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteControleLeiteiro entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteControleLeiteiroRepository(SolvoRaDbContext context) : Repository<OvLeiteControleLeiteiro>(context) { }
