/*
 * Join row linking one IsaQuestionario to one IsaGuia, so a questionnaire can carry several
 * guides. Both Guid keys have NotMapped int companions.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Isa;

public class IsaQuestionarioGuia: EntityBase
{
    public Nullable<int> CodIsaQuestionarioGuia { get; set; }
    public Guid CodIsaQuestionario { get; set; }
    [NotMapped]
    public int CodIsaQuestionarioInt { get; set; }
    public Guid CodIsaGuia { get; set; }
    [NotMapped]
    public int CodIsaGuiaInt { get; set; }

    public virtual IsaGuia CodGuiaNavigation { get; set; } = null!;
    public virtual IsaQuestionario CodQuestionarioNavigation { get; set; } = null!;

    public IsaQuestionarioGuia()
    {
    }
}
