using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteCobertura entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteCoberturaRepository(SolvoRaDbContext context) : Repository<OvLeiteCobertura>(context) { }
