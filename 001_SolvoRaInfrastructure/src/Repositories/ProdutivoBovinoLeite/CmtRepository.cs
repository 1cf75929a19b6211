using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for Cmt entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CmtRepository(SolvoRaDbContext context) : Repository<Cmt>(context) { }
