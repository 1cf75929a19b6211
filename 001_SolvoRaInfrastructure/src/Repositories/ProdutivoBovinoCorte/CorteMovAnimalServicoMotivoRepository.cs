using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteMovAnimalServicoMotivo entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteMovAnimalServicoMotivoRepository(SolvoRaDbContext context) : Repository<CorteMovAnimalServicoMotivo>(context) { }
