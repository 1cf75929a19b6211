using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de escolaridades.
/// </summary>
internal class EscolaridadeRepository(SolvoRaDbContext context) : Repository<Escolaridade>(context) { }
