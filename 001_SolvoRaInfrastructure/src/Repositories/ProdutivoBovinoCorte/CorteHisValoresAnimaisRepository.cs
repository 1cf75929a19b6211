using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteHisValoresAnimais entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteHisValoresAnimaisRepository(SolvoRaDbContext context) : Repository<CorteHisValoresAnimais>(context) { }
