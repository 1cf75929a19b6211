using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fruticultura;

/// <summary>
/// Repository for FrutControlePluviometrico entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FrutControlePluviometricoRepository(SolvoRaDbContext context) : Repository<FrutControlePluviometrico>(context) { }
