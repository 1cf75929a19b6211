using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de colunas.
/// </summary>
internal class ColunaRepository(SolvoRaDbContext context) : Repository<Coluna>(context) { }
