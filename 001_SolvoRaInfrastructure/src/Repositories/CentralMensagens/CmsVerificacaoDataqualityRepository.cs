using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.CentralMensagens;

/// <summary>
/// Repositório de verificações da dataquality
/// </summary>
internal class CmsVerificacaoDataqualityRepository(SolvoRaDbContext context) : Repository<CmsVerificacaoDataquality>(context)
{
}
