using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Ir;

/// <summary>
/// Repository for Ir entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class IrRepository(SolvoRaDbContext context) : Repository<Domain.Entities.Common.Ir>(context) { }
