using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fip;

/// <summary>
/// Repository for FipClassificacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FipClassificacaoRepository(SolvoRaDbContext context) : Repository<FipClassificacao>(context) { }
