/*
 * Event on a Talhao with a required date, an optional type, stage and crop year, and a free-text
 * note. Besides its own Talhao it carries MovimentacaoTalhaoItem rows, each naming a Talhao, and
 * the MotivoDesativacaoTalhao rows that reference it.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Domain.Entities.Talhao;

public class MovimentacaoTalhao : EntityBase
{
    /// <summary>
    /// Not stored by EF Core and not set in this class, so it is null on a new instance.
    /// </summary>
    [NotMapped]
    public string FlgTipoAtividade { get; set; }

    public int? CodMovimentacaoTalhao { get; set; }

    public string? DscObservacao { get; set; }

    public DateTime DatMovimentacao { get; set; }

    public Guid CodTalhao { get; set; }

    public Guid? CodTipoMovimentacao { get; set; }

    public Guid? CodEstagioTalhao { get; set; }

    public Guid? CodSafra { get; set; }

    [NotMapped]
    public int CodTalhaoInt { get; set; }

    [NotMapped]
    public int CodTipoMovimentacaoInt { get; set; }

    [NotMapped]
    public int CodEstagioTalhaoInt { get; set; }

    [NotMapped]
    public int CodSafraInt { get; set; }

    public virtual EstagioTalhao CodEstagioTalhaoNavigation { get; set; }

    public virtual Common.Safra CodSafraNavigation { get; set; }

    public virtual Talhao CodTalhaoNavigation { get; set; }

    public virtual TipoMovimentacaoTalhao CodTipoMovimentacaoNavigation { get; set; }

    public virtual ICollection<MotivoDesativacaoTalhao> MotivoDesativacaoTalhaos { get; set; } = new List<MotivoDesativacaoTalhao>();

    /// <summary>
    /// One MovimentacaoTalhao can touch several Talhao rows this way: one through CodTalhao and any
    /// number through these items.
    /// </summary>
    public virtual ICollection<MovimentacaoTalhaoItem> MovimentacaoTalhaoItems { get; set; } = new List<MovimentacaoTalhaoItem>();

    public MovimentacaoTalhao() { }
}
