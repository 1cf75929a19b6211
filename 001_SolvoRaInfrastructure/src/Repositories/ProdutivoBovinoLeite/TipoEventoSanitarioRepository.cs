using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for TipoEventoSanitario entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoEventoSanitarioRepository(SolvoRaDbContext context) : Repository<TipoEventoSanitario>(context) { }
