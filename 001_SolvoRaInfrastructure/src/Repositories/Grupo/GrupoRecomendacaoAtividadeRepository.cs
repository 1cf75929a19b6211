using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Repositories.Grupo;

/// <summary>
/// Repository for GrupoRecomendacaoAtividade entities; all behaviour comes from the generic Repository base.
/// </summary>
internal class GrupoRecomendacaoAtividadeRepository(SolvoRaDbContext context) : Repository<GrupoRecomendacaoAtividade>(context) { }
