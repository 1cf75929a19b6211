using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for MotivoAborto entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class MotivoAbortoRepository(SolvoRaDbContext context) : Repository<MotivoAborto>(context) { }
