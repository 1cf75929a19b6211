using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Acao;

/// <summary>
/// Repositório da acao historico.
/// </summary>
internal class AcaoHisRepository(SolvoRaDbContext context) : Repository<AcaoHis>(context)
{
}
