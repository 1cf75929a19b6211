using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;

/// <summary>
/// Repository for Pesagem entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class PesagemRepository(SolvoRaDbContext context) : Repository<Pesagem>(context) { }
