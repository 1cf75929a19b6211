using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Endereco;

/// <summary>
/// Repository for Regional entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class RegionalRepository(SolvoRaDbContext context) : Repository<Regional>(context) { }
