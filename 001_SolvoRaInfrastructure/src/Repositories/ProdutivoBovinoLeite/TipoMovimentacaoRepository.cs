using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for TipoMovimentacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoMovimentacaoRepository(SolvoRaDbContext context) : Repository<TipoMovimentacao>(context) { }
