using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Propriedade;

/// <summary>
/// Repository for PropriedadeProjeto entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PropriedadeProjetoRepository(SolvoRaDbContext context) : Repository<PropriedadeProjeto>(context) { }
