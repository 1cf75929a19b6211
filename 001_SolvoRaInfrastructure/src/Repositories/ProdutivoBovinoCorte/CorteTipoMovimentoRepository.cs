using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteTipoMovimento entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteTipoMovimentoRepository(SolvoRaDbContext context) : Repository<CorteTipoMovimento>(context) { }
