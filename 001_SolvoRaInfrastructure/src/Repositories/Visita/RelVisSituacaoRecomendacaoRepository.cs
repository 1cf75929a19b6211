using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Visita;

/// <summary>
/// Repository for RelVisSituacaoRecomendacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class RelVisSituacaoRecomendacaoRepository(SolvoRaDbContext context) : Repository<RelVisSituacaoRecomendacao>(context) { }
