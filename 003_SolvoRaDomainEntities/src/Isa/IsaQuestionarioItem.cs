/*
 * Places one IsaPergunta in one IsaQuestionario at position NumOrdem and collects the IsaItem
 * answers given to it.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Isa;

public class IsaQuestionarioItem: EntityBase
{
    public Nullable<int> CodIsaQuestionarioItem { get; set; }
    public Guid CodIsaQuestionario { get; set; }
    [NotMapped]
    public int CodIsaQuestionarioInt { get; set; }
    public Guid CodIsaPergunta { get; set; }
    [NotMapped]
    public int CodIsaPerguntaInt { get; set; }
    /// <summary>
    /// Plain int, so an unset order is 0, and nothing here stops two items from sharing a value.
    /// </summary>
    public int NumOrdem { get; set; }

    public virtual IsaPergunta CodPerguntaNavigation { get; set; } = null!;
    public virtual IsaQuestionario CodQuestionarioNavigation { get; set; } = null!;
    public virtual ICollection<IsaItem> IsaItems { get; set; } = new List<IsaItem>();

    public IsaQuestionarioItem()
    {
    }
}
