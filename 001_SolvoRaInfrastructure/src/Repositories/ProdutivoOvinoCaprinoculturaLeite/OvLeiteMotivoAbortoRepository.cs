using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteMotivoAborto entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteMotivoAbortoRepository(SolvoRaDbContext context) : Repository<OvLeiteMotivoAborto>(context) { }
