using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Endereco;

/// <summary>
/// Repository for Municipio entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class MunicipioRepository(SolvoRaDbContext context) : Repository<Municipio>(context) { }
