using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteParto entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeitePartoRepository(SolvoRaDbContext context) : Repository<OvLeiteParto>(context) { }
