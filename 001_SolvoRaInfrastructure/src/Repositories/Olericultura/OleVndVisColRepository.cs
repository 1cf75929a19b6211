using SolvoRa.Domain.Entities.Olericultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Olericultura;

/// <summary>
/// Repository for OleVndVisCol entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OleVndVisColRepository(SolvoRaDbContext context) : Repository<OleVndVisCol>(context) { }
