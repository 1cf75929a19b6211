using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for MovimentacaoAnimalMotivo entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class MovimentacaoAnimalMotivoRepository(SolvoRaDbContext context) : Repository<MovimentacaoAnimalMotivo>(context) { }
