using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for Semen entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class SemenRepository(SolvoRaDbContext context) : Repository<Semen>(context) { }
