using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for Cobertura entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CoberturaRepository(SolvoRaDbContext context) : Repository<Cobertura>(context) { }
