using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Talhao;

/// <summary>
/// Repository for MovimentacaoTalhao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class MovimentacaoTalhaoRepository(SolvoRaDbContext context) : Repository<MovimentacaoTalhao>(context) { }
