/*
 * Named questionnaire holding its items, its guide links through IsaQuestionarioGuia, and the Isa
 * records that use it. All three are collections that start empty.
 */
namespace SolvoRa.Domain.Entities.Isa;

public class IsaQuestionario: EntityBase
{
    public Nullable<int> CodIsaQuestionario { get; set; }
    public string NmQuestionario { get; set; } = null!;

    public virtual ICollection<IsaQuestionarioGuia> IsaQuestionarioGuia { get; set; } = new List<IsaQuestionarioGuia>();
    public virtual ICollection<IsaQuestionarioItem> IsaQuestionarioItems { get; set; } = new List<IsaQuestionarioItem>();
    public virtual ICollection<Entities.Isa.Isa> Isas { get; set; } = new List<Entities.Isa.Isa>();

    public IsaQuestionario()
    {
    }
}
