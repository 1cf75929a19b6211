using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for Tanque entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TanqueRepository(SolvoRaDbContext context) : Repository<Tanque>(context) { }
