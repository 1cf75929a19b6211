using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Visita;

/// <summary>
/// Repository for SituacaoRelVisita entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class SituacaoRelVisitaRepository(SolvoRaDbContext context) : Repository<SituacaoRelVisita>(context) { }
