using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutTipoPoda entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutTipoPodaRepository(SolvoRaDbContext context) : Repository<FrutTipoPoda>(context) { }
