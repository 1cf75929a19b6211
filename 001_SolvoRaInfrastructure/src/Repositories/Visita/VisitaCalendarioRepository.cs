using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Visita;

/// <summary>
/// Repository for VisitaCalendario entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class VisitaCalendarioRepository(SolvoRaDbContext context) : Repository<VisitaCalendario>(context) { }
