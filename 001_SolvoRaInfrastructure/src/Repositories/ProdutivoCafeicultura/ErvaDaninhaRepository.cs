using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;

/// <summary>
/// Repository for ErvaDaninha entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class ErvaDaninhaRepository(SolvoRaDbContext context) : Repository<ErvaDaninha>(context) { }
