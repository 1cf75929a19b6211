using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Talhao;

/// <summary>
/// Repository for HisTalhao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class HisTalhaoRepository(SolvoRaDbContext context) : Repository<HisTalhao>(context) { }
