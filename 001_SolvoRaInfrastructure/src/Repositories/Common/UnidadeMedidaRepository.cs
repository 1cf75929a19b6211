using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de unidade medidas.
/// </summary>
internal class UnidadeMedidaRepository(SolvoRaDbContext context) : Repository<UnidadeMedida>(context) { }
