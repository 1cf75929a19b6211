using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteCmt entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteCmtRepository(SolvoRaDbContext context) : Repository<OvLeiteCmt>(context) { }
