using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de item detalhes.
/// </summary>
internal class ItemDetalheRepository(SolvoRaDbContext context) : Repository<ItemDetalhe>(context) { }
