using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutIrrigacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutIrrigacaoRepository(SolvoRaDbContext context) : Repository<FrutIrrigacao>(context) { }
