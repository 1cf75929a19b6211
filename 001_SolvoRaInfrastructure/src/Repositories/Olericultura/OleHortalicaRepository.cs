using SolvoRa.Domain.Entities.Olericultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Olericultura;

/// <summary>
/// Repository for OleHortalica entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OleHortalicaRepository(SolvoRaDbContext context) : Repository<OleHortalica>(context) { }
