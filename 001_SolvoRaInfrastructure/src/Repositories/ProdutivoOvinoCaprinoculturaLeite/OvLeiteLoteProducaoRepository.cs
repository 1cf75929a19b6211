using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteLoteProducao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteLoteProducaoRepository(SolvoRaDbContext context) : Repository<OvLeiteLoteProducao>(context) { }
