using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteTransferencia entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteTransferenciaRepository(SolvoRaDbContext context) : Repository<CorteTransferencia>(context) { }
