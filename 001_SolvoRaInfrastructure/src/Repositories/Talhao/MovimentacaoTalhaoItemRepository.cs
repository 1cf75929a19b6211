using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Talhao;

/// <summary>
/// Repository for MovimentacaoTalhaoItem entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class MovimentacaoTalhaoItemRepository(SolvoRaDbContext context) : Repository<MovimentacaoTalhaoItem>(context) { }
