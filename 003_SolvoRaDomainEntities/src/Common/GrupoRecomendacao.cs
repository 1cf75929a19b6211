/*
 * A recommendation group with a required description. It reaches activities through
 * GrupoRecomendacaoAtividade rows, and is also referenced by recommendations and by visit
 * recommendation records.
 */
using SolvoRa.Domain.Entities.Initial;

namespace SolvoRa.Domain.Entities.Common;

public class GrupoRecomendacao : EntityBase
{
    public int? CodGrupoRecomendacao { get; set; }
    public string DscGrupoRecomendacao { get; set; } = null!;

    public virtual ICollection<GrupoRecomendacaoAtividade> GrupoRecomendacaoAtividades { get; set; } = new List<GrupoRecomendacaoAtividade>();

    public virtual ICollection<Recomendacao> Recomendacaos { get; set; } = new List<Recomendacao>();

    public virtual ICollection<RelVisitaRecomendacao> RelVisitaRecomendacaos { get; set; } = new List<RelVisitaRecomendacao>();
}
