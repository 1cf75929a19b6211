using SolvoRa.Domain.Entities.DataQuality;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.DataQuality;

/// <summary>
/// Repositório de regras.
/// </summary>
internal class DqRegraAtividadeRepository(SolvoRaDbContext context) : Repository<DqRegraAtividade>(context) { }
