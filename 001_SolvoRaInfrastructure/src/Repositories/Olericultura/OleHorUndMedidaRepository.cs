using SolvoRa.Domain.Entities.Olericultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Olericultura;

/// <summary>
/// Repository for OleHorUndMedida entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OleHorUndMedidaRepository(SolvoRaDbContext context) : Repository<OleHorUndMedida>(context) { }
