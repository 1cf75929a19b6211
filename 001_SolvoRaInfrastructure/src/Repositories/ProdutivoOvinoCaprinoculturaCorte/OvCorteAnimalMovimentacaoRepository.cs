using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCorteAnimalMovimentacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCorteAnimalMovimentacaoRepository(SolvoRaDbContext context) : Repository<OvCorteAnimalMovimentacao>(context) { }
