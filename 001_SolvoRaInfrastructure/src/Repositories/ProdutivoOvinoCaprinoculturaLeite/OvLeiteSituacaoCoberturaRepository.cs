using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteSituacaoCobertura entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteSituacaoCoberturaRepository(SolvoRaDbContext context) : Repository<OvLeiteSituacaoCobertura>(context) { }
