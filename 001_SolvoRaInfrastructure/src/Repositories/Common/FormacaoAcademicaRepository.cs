using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de formações acadêmicas.
/// </summary>
internal class FormacaoAcademicaRepository(SolvoRaDbContext context) : Repository<FormacaoAcademica>(context) { }
