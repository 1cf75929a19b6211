using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de empresas.
/// </summary>
internal class EmpresaRepository(SolvoRaDbContext context) : Repository<Empresa>(context) { }
