using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Talhao;

/// <summary>
/// Repository for MotivoDesativacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class MotivoDesativacaoRepository(SolvoRaDbContext context) : Repository<MotivoDesativacao>(context) { }
