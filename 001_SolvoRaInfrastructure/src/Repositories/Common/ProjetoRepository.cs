using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repository for Projeto entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class ProjetoRepository(SolvoRaDbContext context) : Repository<Projeto>(context) { }
