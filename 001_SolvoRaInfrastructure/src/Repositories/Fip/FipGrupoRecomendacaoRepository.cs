using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fip;

/// <summary>
/// Repository for FipGrupoRecomendacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FipGrupoRecomendacaoRepository(SolvoRaDbContext context) : Repository<FipGrupoRecomendacao>(context) { }
