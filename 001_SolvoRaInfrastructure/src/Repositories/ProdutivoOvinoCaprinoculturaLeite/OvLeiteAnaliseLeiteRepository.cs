using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteAnaliseLeite entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteAnaliseLeiteRepository(SolvoRaDbContext context) : Repository<OvLeiteAnaliseLeite>(context) { }
