using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for LoteProducao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class LoteProducaoRepository(SolvoRaDbContext context) : Repository<LoteProducao>(context) { }
