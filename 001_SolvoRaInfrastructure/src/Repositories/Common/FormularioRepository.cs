using SolvoRa.Domain.Entities.Formulario;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Common;

/// <summary>
/// Repository for Formulario entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FormularioRepository(SolvoRaDbContext context) : Repository<Formulario>(context) { }
