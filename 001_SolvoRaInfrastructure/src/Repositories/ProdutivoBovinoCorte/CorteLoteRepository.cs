using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteLote entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteLoteRepository(SolvoRaDbContext context) : Repository<CorteLote>(context) { }
