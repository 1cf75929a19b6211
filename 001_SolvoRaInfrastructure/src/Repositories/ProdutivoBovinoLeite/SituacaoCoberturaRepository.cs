using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for SituacaoCobertura entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class SituacaoCoberturaRepository(SolvoRaDbContext context) : Repository<SituacaoCobertura>(context) { }
