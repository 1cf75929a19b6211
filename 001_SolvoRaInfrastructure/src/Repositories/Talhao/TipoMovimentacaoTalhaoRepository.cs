using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Talhao;

/// <summary>
/// Repository for TipoMovimentacaoTalhao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoMovimentacaoTalhaoRepository(SolvoRaDbContext context) : Repository<TipoMovimentacaoTalhao>(context) { }
