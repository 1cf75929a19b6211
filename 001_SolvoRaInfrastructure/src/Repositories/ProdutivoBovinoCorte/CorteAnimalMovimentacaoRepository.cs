using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteAnimalMovimentacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteAnimalMovimentacaoRepository(SolvoRaDbContext context) : Repository<CorteAnimalMovimentacao>(context) { }
