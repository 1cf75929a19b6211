using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for TipoOperacaoMovimentacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoOperacaoMovimentacaoRepository(SolvoRaDbContext context) : Repository<TipoOperacaoMovimentacao>(context) { }
