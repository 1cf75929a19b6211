using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Talhao;

/// <summary>
/// Repository for TalhaoCultura entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TalhaoCulturaRepository(SolvoRaDbContext context) : Repository<TalhaoCultura>(context) { }
