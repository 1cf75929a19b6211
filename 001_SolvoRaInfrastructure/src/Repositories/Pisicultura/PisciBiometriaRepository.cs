using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Pisicultura;

/// <summary>
/// Repository for PisciBiometria entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PisciBiometriaRepository(SolvoRaDbContext context) : Repository<PisciBiometria>(context) { }
