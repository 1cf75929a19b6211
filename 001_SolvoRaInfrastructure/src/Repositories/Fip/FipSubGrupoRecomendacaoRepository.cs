using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Fip;

/// <summary>
/// Repository for FipSubGrupoRecomendacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class FipSubGrupoRecomendacaoRepository(SolvoRaDbContext context) : Repository<FipSubGrupoRecomendacao>(context) { }
