using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.CentralMensagens;

/// <summary>
/// Repository for CmsDestinatario entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CmsDestinatarioRepository(SolvoRaDbContext context) : Repository<CmsDestinatario>(context) { }
