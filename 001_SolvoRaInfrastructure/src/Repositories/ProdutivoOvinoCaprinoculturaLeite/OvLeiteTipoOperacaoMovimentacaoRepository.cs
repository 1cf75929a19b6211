using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteTipoOperacaoMovimentacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteTipoOperacaoMovimentacaoRepository(SolvoRaDbContext context) : Repository<OvLeiteTipoOperacaoMovimentacao>(context) { }
