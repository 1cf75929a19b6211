using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeitePesagem entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeitePesagemRepository(SolvoRaDbContext context) : Repository<OvLeitePesagem>(context) { }
