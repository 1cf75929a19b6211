using SolvoRa.Domain.Entities;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de informações de sincronização.
/// </summary>
internal class InfoSincronizacaoRepository(SolvoRaDbContext context) : Repository<InfoSincronizacao>(context) { }
