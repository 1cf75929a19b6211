using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Visita;

/// <summary>
/// Repository for VisitaColuna entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class VisitaColunaRepository(SolvoRaDbContext context) : Repository<VisitaColuna>(context) { }
