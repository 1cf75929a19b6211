using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Repository for OvLeiteTipoUso entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class OvLeiteTipoUsoRepository(SolvoRaDbContext context) : Repository<OvLeiteTipoUso>(context) { }
