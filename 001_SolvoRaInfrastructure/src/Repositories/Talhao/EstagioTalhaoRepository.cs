using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Talhao;

/// <summary>
/// Repository for EstagioTalhao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class EstagioTalhaoRepository(SolvoRaDbContext context) : Repository<EstagioTalhao>(context) { }
