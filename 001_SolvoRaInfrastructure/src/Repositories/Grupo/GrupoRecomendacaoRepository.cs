using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Grupo;

/// <summary>
/// Repository for GrupoRecomendacao entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class GrupoRecomendacaoRepository(SolvoRaDbContext context) : Repository<GrupoRecomendacao>(context) { }
