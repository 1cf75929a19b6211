/*
 * Join row placing a Talhao inside a MovimentacaoTalhao; both Guid keys are required, and the
 * NotMapped int fields stay 0 unless callers set them, since neither EF Core nor this class fills
 * them.
 */
using SolvoRa.Domain.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Talhao;

public class MovimentacaoTalhaoItem : EntityBase
{
    public int? CodMovimentacaoTalhaoItem { get; set; }

    public Guid CodMovimentacaoTalhao { get; set; }

    public Guid CodTalhao { get; set; }

    [NotMapped]
    public int CodMovimentacaoTalhaoInt { get; set; }

    [NotMapped]
    public int CodTalhaoInt { get; set; }

    public virtual MovimentacaoTalhao CodMovimentacaoTalhaoNavigation { get; set; }

    public virtual Talhao CodTalhaoNavigation { get; set; }

    public MovimentacaoTalhaoItem() { }
}
