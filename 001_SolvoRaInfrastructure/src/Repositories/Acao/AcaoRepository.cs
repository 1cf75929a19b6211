using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Acao;

/// <summary>
/// Repositório da acao.
/// </summary>
internal class AcaoRepository(SolvoRaDbContext context) : Repository<Domain.Entities.Planejamento.Acao>(context)
{
}
