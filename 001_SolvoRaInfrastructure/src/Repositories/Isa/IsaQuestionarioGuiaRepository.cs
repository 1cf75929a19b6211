using SolvoRa.Domain.Entities.Isa;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Isa;

/// <summary>
/// Repository for IsaQuestionarioGuia entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class IsaQuestionarioGuiaRepository(SolvoRaDbContext context) : Repository<IsaQuestionarioGuia>(context) { }
