using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Tipo;

/// <summary>
/// Repository for TipoTelefone entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoTelefoneRepository(SolvoRaDbContext context) : Repository<TipoTelefone>(context) { }
