using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Propriedade;

/// <summary>
/// Repository for PropriedadeArea entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PropriedadeAreaRepository(SolvoRaDbContext context) : Repository<PropriedadeArea>(context) { }
