using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Planejamento;

/// <summary>
/// Repository for MetaHis entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class MetaHisRepository(SolvoRaDbContext context) : Repository<MetaHis>(context) { }
