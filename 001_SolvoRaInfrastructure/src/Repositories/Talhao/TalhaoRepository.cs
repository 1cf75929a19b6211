using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Talhao;

/// <summary>
/// Repository for Talhao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TalhaoRepository(SolvoRaDbContext context) : Repository<Domain.Entities.Talhao.Talhao>(context) { }
