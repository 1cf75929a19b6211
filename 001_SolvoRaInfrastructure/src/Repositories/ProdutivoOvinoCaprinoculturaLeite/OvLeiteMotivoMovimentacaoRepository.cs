using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteMotivoMovimentacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteMotivoMovimentacaoRepository(SolvoRaDbContext context) : Repository<OvLeiteMotivoMovimentacao>(context) { }
