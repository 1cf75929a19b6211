using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteEspecie entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteEspecieRepository(SolvoRaDbContext context) : Repository<OvLeiteEspecie>(context) { }
