using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for Secagem entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class SecagemRepository(SolvoRaDbContext context) : Repository<Secagem>(context) { }
