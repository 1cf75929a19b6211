using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutErvaDaninha entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutErvaDaninhaRepository(SolvoRaDbContext context) : Repository<FrutErvaDaninha>(context) { }
