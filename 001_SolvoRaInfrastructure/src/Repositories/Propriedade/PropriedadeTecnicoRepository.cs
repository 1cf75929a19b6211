using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Propriedade;

/// <summary>
/// Repository for PropriedadeTecnico entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PropriedadeTecnicoRepository(SolvoRaDbContext context) : Repository<PropriedadeTecnico>(context) { }
