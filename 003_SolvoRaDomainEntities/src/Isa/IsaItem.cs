/*
 * One answer within an Isa, tied to one IsaQuestionarioItem, holding an optional numeric, text or
 * date response.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Isa;

public class IsaItem: EntityBase
{
    public Nullable<int> CodIsaItem { get; set; }
    public Guid CodIsa { get; set; }
    [NotMapped]
    public int CodIsaInt { get; set; }
    public Guid CodIsaQuestionarioItem { get; set; }
    [NotMapped]
    public int CodIsaQuestionarioItemInt { get; set; }
    /// <summary>
    /// All three response fields are nullable, so an item may hold any mix of them; this class does
    /// not decide which one applies.
    /// </summary>
    public Nullable<decimal> NuResposta { get; set; }
    public string? TextResposta { get; set; }
    public Nullable<DateTime> DatResposta { get; set; }

    public virtual Isa CodIsaNavigation { get; set; } = null!;
    public virtual IsaQuestionarioItem CodQuestionarioItemNavigation { get; set; } = null!;

    public IsaItem()
    {
    }
    
}
