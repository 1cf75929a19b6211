using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteTipoMovimentacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteTipoMovimentacaoRepository(SolvoRaDbContext context) : Repository<OvLeiteTipoMovimentacao>(context) { }
