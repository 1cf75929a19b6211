using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteEventoSanitario entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteEventoSanitarioRepository(SolvoRaDbContext context) : Repository<OvLeiteEventoSanitario>(context) { }
