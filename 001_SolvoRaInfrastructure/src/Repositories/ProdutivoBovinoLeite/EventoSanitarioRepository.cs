using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for EventoSanitario entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class EventoSanitarioRepository(SolvoRaDbContext context) : Repository<EventoSanitario>(context) { }
