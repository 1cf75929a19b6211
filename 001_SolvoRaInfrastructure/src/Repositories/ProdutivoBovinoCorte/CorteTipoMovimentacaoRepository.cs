using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteTipoMovimentacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteTipoMovimentacaoRepository(SolvoRaDbContext context) : Repository<CorteTipoMovimentacao>(context) { }
