using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutOperacaoAdubacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutOperacaoAdubacaoRepository(SolvoRaDbContext context) : Repository<FrutOperacaoAdubacao>(context) { }
