/*
 * A join row between an activity and a recommendation group. Both keys and both navigations are
 * nullable, so a row may reference only one side.
 */
using SolvoRa.Domain.Entities.Atividade;

namespace SolvoRa.Domain.Entities.Common;

public class GrupoRecomendacaoAtividade : EntityBase
{
    public int? CodGrupoRecomendAtiv { get; set; }
    public Guid? CodAtividade { get; set; }
    public Guid? CodGrupoRecomendacao { get; set; }

    public virtual Atividade.Atividade? CodAtividadeNavigation { get; set; }

    public virtual GrupoRecomendacao? CodGrupoRecomendacaoNavigation { get; set; }
}
