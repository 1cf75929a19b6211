using SolvoRa.Domain.Entities.Olericultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Olericultura;

/// <summary>
/// Repository for OleVenda entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OleVendaRepository(SolvoRaDbContext context) : Repository<OleVenda>(context) { }
