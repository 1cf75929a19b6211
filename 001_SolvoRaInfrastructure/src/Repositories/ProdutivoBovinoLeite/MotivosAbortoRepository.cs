using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for MotivosAborto entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class MotivosAbortoRepository(SolvoRaDbContext context) : Repository<MotivosAborto>(context) { }
