using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteTipoManejo entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteTipoManejoRepository(SolvoRaDbContext context) : Repository<CorteTipoManejo>(context) { }
