using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteMotivoMovimentacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteMotivoMovimentacaoRepository(SolvoRaDbContext context) : Repository<CorteMotivoMovimentacao>(context) { }
