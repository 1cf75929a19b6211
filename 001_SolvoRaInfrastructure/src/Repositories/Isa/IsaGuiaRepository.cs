using SolvoRa.Domain.Entities.Isa;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Isa;

/// <summary>
/// Repository for IsaGuia entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class IsaGuiaRepository(SolvoRaDbContext context) : Repository<IsaGuia>(context) { }
