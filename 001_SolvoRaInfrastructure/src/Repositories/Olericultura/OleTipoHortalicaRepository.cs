using SolvoRa.Domain.Entities.Olericultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Olericultura;

/// <summary>
/// Repository for OleTipoHortalica entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OleTipoHortalicaRepository(SolvoRaDbContext context) : Repository<OleTipoHortalica>(context) { }
