using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteRaca entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteRacaRepository(SolvoRaDbContext context) : Repository<OvLeiteRaca>(context) { }
