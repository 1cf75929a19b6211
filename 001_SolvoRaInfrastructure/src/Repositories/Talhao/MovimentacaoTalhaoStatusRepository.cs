using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Talhao;

/// <summary>
/// Repository for MovimentacaoTalhaoStatus entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class MovimentacaoTalhaoStatusRepository(SolvoRaDbContext context) : Repository<MovimentacaoTalhaoStatus>(context) { }
