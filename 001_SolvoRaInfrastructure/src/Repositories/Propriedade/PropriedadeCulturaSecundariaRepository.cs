using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Propriedade;

/// <summary>
/// Repository for PropriedadeCulturaSecundaria entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PropriedadeCulturaSecundariaRepository(SolvoRaDbContext context) : Repository<PropriedadeCulturaSecundaria>(context) { }
