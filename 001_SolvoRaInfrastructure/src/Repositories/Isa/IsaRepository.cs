using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Isa;

/// <summary>
/// Repository for Isa entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class IsaRepository(SolvoRaDbContext context) : Repository<Domain.Entities.Isa.Isa>(context) { }
