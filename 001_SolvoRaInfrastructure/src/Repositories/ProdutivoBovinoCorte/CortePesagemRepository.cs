using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CortePesagem entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CortePesagemRepository(SolvoRaDbContext context) : Repository<CortePesagem>(context) { }
