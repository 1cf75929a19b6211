using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Tipo;

/// <summary>
/// Repository for TipoColuna entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoColunaRepository(SolvoRaDbContext context) : Repository<TipoColuna>(context) { }
