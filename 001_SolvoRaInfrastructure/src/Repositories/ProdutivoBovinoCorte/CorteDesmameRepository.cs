using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteDesmame entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteDesmameRepository(SolvoRaDbContext context) : Repository<CorteDesmame>(context) { }
