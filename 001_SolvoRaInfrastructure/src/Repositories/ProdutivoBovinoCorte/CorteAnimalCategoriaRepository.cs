using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteAnimalCategoria entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteAnimalCategoriaRepository(SolvoRaDbContext context) : Repository<CorteAnimalCategoria>(context) { }
