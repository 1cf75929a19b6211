using SolvoRa.Domain.Entities.Isa;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Isa;

/// <summary>
/// Repository for IsaGrupoPergunta entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class IsaGrupoPerguntaRepository(SolvoRaDbContext context) : Repository<IsaGrupoPergunta>(context) { }
