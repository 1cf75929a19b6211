using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Propriedade;

/// <summary>
/// Repository for HisPropriedadeArea entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class HisPropriedadeAreaRepository(SolvoRaDbContext context) : Repository<HisPropriedadeArea>(context) { }
