using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite.ValoresAnimais;

/// <summary>
/// Repository for ValoresAnimais entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class ValoresAnimaisRepository(SolvoRaDbContext context) : Repository<Domain.Entities.ProdutivoBovinoLeite.ValoresAnimais>(context) { }
