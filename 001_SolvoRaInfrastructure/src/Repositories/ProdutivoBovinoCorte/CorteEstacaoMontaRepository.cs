using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;

/// <summary>
/// Repository for CorteEstacaoMonta entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class CorteEstacaoMontaRepository(SolvoRaDbContext context) : Repository<CorteEstacaoMonta>(context) { }
