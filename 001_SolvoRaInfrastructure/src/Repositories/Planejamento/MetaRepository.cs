using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Planejamento;

/// <summary>
/// Repository for Meta entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class MetaRepository(SolvoRaDbContext context) : Repository<Meta>(context) { }
