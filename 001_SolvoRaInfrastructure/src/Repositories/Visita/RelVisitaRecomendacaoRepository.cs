using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Visita;

/// <summary>
/// Repository for RelVisitaRecomendacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class RelVisitaRecomendacaoRepository(SolvoRaDbContext context) : Repository<RelVisitaRecomendacao>(context) { }
