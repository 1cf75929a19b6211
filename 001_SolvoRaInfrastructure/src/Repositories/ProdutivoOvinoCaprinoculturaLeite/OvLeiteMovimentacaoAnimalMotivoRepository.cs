using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteMovimentacaoAnimalMotivo entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteMovimentacaoAnimalMotivoRepository(SolvoRaDbContext context) : Repository<OvLeiteMovimentacaoAnimalMotivo>(context) { }
