using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repository for EstadoCivil entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class EstadoCivilRepository(SolvoRaDbContext context) : Repository<EstadoCivil>(context) { }
