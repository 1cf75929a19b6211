using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteSemen entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteSemenRepository(SolvoRaDbContext context) : Repository<OvLeiteSemen>(context) { }
