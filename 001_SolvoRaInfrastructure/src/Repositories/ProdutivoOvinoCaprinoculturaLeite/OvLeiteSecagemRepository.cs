using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteSecagem entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteSecagemRepository(SolvoRaDbContext context) : Repository<OvLeiteSecagem>(context) { }
