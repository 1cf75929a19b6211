using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;

/// <summary>
/// Repository for OvCorteTransferencia entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvCorteTransferenciaRepository(SolvoRaDbContext context) : Repository<OvCorteTransferencia>(context) { }
