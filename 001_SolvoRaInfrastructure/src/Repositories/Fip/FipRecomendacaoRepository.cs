using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fip;

/// <summary>
/// Repository for FipRecomendacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FipRecomendacaoRepository(SolvoRaDbContext context) : Repository<FipRecomendacao>(context) { }
