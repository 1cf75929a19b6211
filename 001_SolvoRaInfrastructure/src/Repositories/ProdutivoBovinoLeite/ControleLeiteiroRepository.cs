using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for ControleLeiteiro entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class ControleLeiteiroRepository(SolvoRaDbContext context) : Repository<ControleLeiteiro>(context) { }
