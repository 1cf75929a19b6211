using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.CentralMensagens;

/// <summary>
/// Repository for CmsMensagem entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CmsMensagemRepository(SolvoRaDbContext context) : Repository<CmsMensagem>(context) { }
