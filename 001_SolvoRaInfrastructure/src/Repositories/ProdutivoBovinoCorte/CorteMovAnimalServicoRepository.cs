using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteMovAnimalServico entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteMovAnimalServicoRepository(SolvoRaDbContext context) : Repository<CorteMovAnimalServico>(context) { }
