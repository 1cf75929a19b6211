using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de itens.
/// </summary>
internal class ItemRepository(SolvoRaDbContext context) : Repository<Item>(context) { }
