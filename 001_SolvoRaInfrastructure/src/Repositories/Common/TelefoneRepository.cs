using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de telefones.
/// </summary>
internal class TelefoneRepository(SolvoRaDbContext context) : Repository<Telefone>(context) { }
