using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.CentralMensagens;

/// <summary>
/// Repositório de tipos mensagens.
/// </summary>
internal class CmsTipoMensagemRepository(SolvoRaDbContext context) : Repository<CmsTipoMensagem>(context)
{
}
