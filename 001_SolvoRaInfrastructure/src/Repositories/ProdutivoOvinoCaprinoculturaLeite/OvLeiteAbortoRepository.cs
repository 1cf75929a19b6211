using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteAborto entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteAbortoRepository(SolvoRaDbContext context) : Repository<OvLeiteAborto>(context) { }
