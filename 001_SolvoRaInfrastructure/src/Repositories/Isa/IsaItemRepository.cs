using SolvoRa.Domain.Entities.Isa;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Isa;

/// <summary>
/// Repository for IsaItem entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class IsaItemRepository(SolvoRaDbContext context) : Repository<IsaItem>(context) { }
