using SolvoRa.Domain.Entities.Isa;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Isa;

/// <summary>
/// Repository for IsaPergunta entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class IsaPerguntaRepository(SolvoRaDbContext context) : Repository<IsaPergunta>(context) { }
