using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fip;

/// <summary>
/// Repository for FipStatusRecomendacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FipStatusRecomendacaoRepository(SolvoRaDbContext context) : Repository<FipStatusRecomendacao>(context) { }
