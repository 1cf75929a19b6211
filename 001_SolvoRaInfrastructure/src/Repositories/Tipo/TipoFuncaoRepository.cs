using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Tipo;

/// <summary>
/// Repository for TipoFuncao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoFuncaoRepository(SolvoRaDbContext context) : Repository<TipoFuncao>(context) { }
