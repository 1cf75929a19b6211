using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteFase entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteFaseRepository(SolvoRaDbContext context) : Repository<CorteFase>(context) { }
