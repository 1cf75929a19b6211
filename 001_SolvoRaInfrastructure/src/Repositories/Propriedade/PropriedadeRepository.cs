using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Propriedade;

/// <summary>
/// Repository for Propriedade entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PropriedadeRepository(SolvoRaDbContext context) : Repository<Domain.Entities.Propriedade.Propriedade>(context) { }
