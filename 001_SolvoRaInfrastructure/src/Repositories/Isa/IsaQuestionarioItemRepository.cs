using SolvoRa.Domain.Entities.Isa;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Isa;

/// <summary>
/// Repository for IsaQuestionarioItem entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class IsaQuestionarioItemRepository(SolvoRaDbContext context) : Repository<IsaQuestionarioItem>(context) { }
