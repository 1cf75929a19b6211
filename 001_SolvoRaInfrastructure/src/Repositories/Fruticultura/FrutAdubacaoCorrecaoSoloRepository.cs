using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutAdubacaoCorrecaoSolo entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutAdubacaoCorrecaoSoloRepository(SolvoRaDbContext context) : Repository<FrutAdubacaoCorrecaoSolo>(context) { }
