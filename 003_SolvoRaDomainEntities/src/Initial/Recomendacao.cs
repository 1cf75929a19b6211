/*
 * Recommendation text with an optional longer description. The nullable key and nullable
 * navigation let it stand without a GrupoRecomendacao.
 */
using SolvoRa.Domain.Entities.Common;

namespace SolvoRa.Domain.Entities.Initial;

public class Recomendacao : EntityBase
{
    public Nullable<int> CodRecomendacao { get; set; }
    public Nullable<Guid> CodGrupoRecomendacao { get; set; }
    public string DscRecomendacao { get; set; } = null!;
    public string? TxtDescricao { get; set; }

    public virtual GrupoRecomendacao? CodGrupoRecomendacaoNavigation { get; set; }

    public Recomendacao()
    {
    }
}
