using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Visita;

/// <summary>
/// Repository for VisitaObservacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class VisitaObservacaoRepository(SolvoRaDbContext context) : Repository<VisitaObservacao>(context) { }
