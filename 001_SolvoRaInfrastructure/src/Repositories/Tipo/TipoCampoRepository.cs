using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Tipo;

/// <summary>
/// Repository for TipoCampo entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoCampoRepository(SolvoRaDbContext context) : Repository<TipoCampo>(context) { }
