using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteCobertura entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteCoberturaRepository(SolvoRaDbContext context) : Repository<CorteCobertura>(context) { }
