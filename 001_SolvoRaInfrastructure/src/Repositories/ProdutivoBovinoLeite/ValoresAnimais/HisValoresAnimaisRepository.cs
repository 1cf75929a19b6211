using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite.ValoresAnimais;

/// <summary>
/// Repository for HisValoresAnimais entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class HisValoresAnimaisRepository(SolvoRaDbContext context) : Repository<HisValoresAnimais>(context) { }
