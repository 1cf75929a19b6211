using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for TipoUso entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoUsoRepository(SolvoRaDbContext context) : Repository<TipoUso>(context) { }
