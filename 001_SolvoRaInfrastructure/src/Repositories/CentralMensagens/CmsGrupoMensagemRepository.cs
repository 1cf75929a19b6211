using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.CentralMensagens;

/// <summary>
/// Repositório de grupos mensagens.
/// </summary>
internal class CmsGrupoMensagemRepository(SolvoRaDbContext context) : Repository<CmsGrupoMensagem>(context)
{
}
