using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteAnimalServico entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteAnimalServicoRepository(SolvoRaDbContext context) : Repository<CorteAnimalServico>(context) { }
