using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Tipo;

/// <summary>
/// Repository for TipoFatorSwot entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoFatorSwotRepository(SolvoRaDbContext context) : Repository<TipoFatorSwot>(context) { }
