using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Tipo;

/// <summary>
/// Repository for TipoAcao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class TipoAcaoRepository(SolvoRaDbContext context) : Repository<TipoAcao>(context) { }
