using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de conversões.
/// </summary>
internal class ConversaoRepository(SolvoRaDbContext context) : Repository<Conversao>(context) { }
