using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteValoresAnimais entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteValoresAnimaisRepository(SolvoRaDbContext context) : Repository<CorteValoresAnimais>(context) { }
