using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutProcesso entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutProcessoRepository(SolvoRaDbContext context) : Repository<FrutProcesso>(context) { }
