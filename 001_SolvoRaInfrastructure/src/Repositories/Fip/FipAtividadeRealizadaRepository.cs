using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fip;

/// <summary>
/// Repository for FipAtividadeRealizada entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FipAtividadeRealizadaRepository(SolvoRaDbContext context) : Repository<FipAtividadeRealizada>(context) { }
