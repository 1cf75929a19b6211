using SolvoRa.Domain.Entities.Isa;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Isa;

/// <summary>
/// Repository for IsaQuestionario entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class IsaQuestionarioRepository(SolvoRaDbContext context) : Repository<IsaQuestionario>(context) { }
