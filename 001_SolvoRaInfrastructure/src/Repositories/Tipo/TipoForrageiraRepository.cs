using SolvoRa.Domain.Entities.Tipo;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Tipo;

/// <summary>
/// Repository for TipoForrageira entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoForrageiraRepository(SolvoRaDbContext context) : Repository<TipoForrageira>(context) { }
