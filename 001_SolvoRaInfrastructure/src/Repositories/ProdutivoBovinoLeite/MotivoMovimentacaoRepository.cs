using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for MotivoMovimentacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class MotivoMovimentacaoRepository(SolvoRaDbContext context) : Repository<MotivoMovimentacao>(context) { }
