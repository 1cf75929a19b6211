using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Visita;

/// <summary>
/// Repository for Visita entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class VisitaRepository(SolvoRaDbContext context) : Repository<Domain.Entities.Common.Visita>(context) { }
