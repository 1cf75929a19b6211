using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Visita;

/// <summary>
/// Repository for SituacaoVisita entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class SituacaoVisitaRepository(SolvoRaDbContext context) : Repository<SituacaoVisita>(context) { }
