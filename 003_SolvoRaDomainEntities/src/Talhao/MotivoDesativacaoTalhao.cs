/*
 * Links one Talhao to one MotivoDesativacao with a date, and optionally to a MovimentacaoTalhao;
 * both Talhao and MovimentacaoTalhao list these rows in their MotivoDesativacaoTalhaos
 * collections.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities;

namespace SolvoRa.Domain.Entities.Talhao;

public class MotivoDesativacaoTalhao : EntityBase
{
    public int? CodMotivoDesativacaoTalhao { get; set; }

    public Guid CodTalhao { get; set; }

    public Guid CodMotivoDesativacao { get; set; }

    /// <summary>
    /// Not nullable: if it is never set it holds DateTime.MinValue rather than null.
    /// </summary>
    public DateTime DatDesativacao { get; set; }

    public Guid? CodMovimentacaoTalhao { get; set; }

    [NotMapped]
    public int CodMotivoDesativacaoInt { get; set; }

    [NotMapped]
    public int CodMovimentacaoTalhaoInt { get; set; }

    [NotMapped]
    public int CodTalhaoInt { get; set; }

    public virtual MotivoDesativacao CodMotivoDesativacaoNavigation { get; set; }

    public virtual MovimentacaoTalhao CodMovimentacaoTalhaoNavigation { get; set; }

    public virtual Talhao CodTalhaoNavigation { get; set; }

    public MotivoDesativacaoTalhao() { }
}
