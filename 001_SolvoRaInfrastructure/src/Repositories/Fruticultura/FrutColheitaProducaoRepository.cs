using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutColheitaProducao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutColheitaProducaoRepository(SolvoRaDbContext context) : Repository<FrutColheitaProducao>(context) { }
