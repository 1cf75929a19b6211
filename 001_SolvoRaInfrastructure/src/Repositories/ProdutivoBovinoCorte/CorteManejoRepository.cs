using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteManejo entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteManejoRepository(SolvoRaDbContext context) : Repository<CorteManejo>(context) { }
