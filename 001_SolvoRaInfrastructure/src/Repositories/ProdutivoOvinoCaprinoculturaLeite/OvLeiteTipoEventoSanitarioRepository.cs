using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteTipoEventoSanitario entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteTipoEventoSanitarioRepository(SolvoRaDbContext context) : Repository<OvLeiteTipoEventoSanitario>(context) { }
