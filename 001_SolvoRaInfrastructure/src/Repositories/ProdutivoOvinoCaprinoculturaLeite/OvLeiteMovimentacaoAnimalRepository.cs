using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteMovimentacaoAnimal entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteMovimentacaoAnimalRepository(SolvoRaDbContext context) : Repository<OvLeiteMovimentacaoAnimal>(context) { }
