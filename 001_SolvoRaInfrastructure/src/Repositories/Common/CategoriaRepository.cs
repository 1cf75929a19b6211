using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repositório de categorias.
/// </summary>
internal class CategoriaRepository(SolvoRaDbContext context) : Repository<Categoria>(context) { }
