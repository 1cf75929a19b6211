using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Talhao;

/// <summary>
/// Repository for MotivoDesativacaoTalhao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class MotivoDesativacaoTalhaoRepository(SolvoRaDbContext context) : Repository<MotivoDesativacaoTalhao>(context) { }
