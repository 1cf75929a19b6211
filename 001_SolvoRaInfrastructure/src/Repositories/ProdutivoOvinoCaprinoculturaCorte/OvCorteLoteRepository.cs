using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCorteLote entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCorteLoteRepository(SolvoRaDbContext context) : Repository<OvCorteLote>(context) { }
