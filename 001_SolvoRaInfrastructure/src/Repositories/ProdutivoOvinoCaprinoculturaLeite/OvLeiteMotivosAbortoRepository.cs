using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteMotivosAborto entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteMotivosAbortoRepository(SolvoRaDbContext context) : Repository<OvLeiteMotivosAborto>(context) { }
