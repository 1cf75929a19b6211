using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for ControlePluviometrico entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class ControlePluviometricoRepository(SolvoRaDbContext context) : Repository<ControlePluviometrico>(context) { }
