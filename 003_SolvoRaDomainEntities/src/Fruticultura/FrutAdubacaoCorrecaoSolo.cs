/*
 * Records a fertilizing or soil-correction job on one Talhao under one FrutOperacaoAdubacao. It
 * holds optional start and end dates, quantity, hours and formulation text.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Talhao;

namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutAdubacaoCorrecaoSolo : EntityBase
{
    public Nullable<int> CodFrutAdubacaoCorrecaoSolo { get; set; }
    public Guid CodFrutOperacaoAdubacao { get; set; }
    /// <summary>
    /// Each int companion of a Guid key is NotMapped, so it reads 0 again after the entity is
    /// reloaded.
    /// </summary>
    [NotMapped]
    public int CodFrutOperacaoAdubacaoInt { get; set; }
    public Guid CodTalhao { get; set; }
    [NotMapped]
    public int CodTalhaoInt { get; set; }
    public Nullable<DateTime> DatInicio { get; set; }
    public Nullable<DateTime> DatTermino { get; set; }
    public Nullable<decimal> NuQuantidade { get; set; }
    public Nullable<decimal> NuHoras { get; set; }
    public string? DscFormulacao { get; set; }

    public virtual FrutOperacaoAdubacao CodFrutOperacaoAdubacaoNavigation { get; set; } = null!;
    public virtual Talhao.Talhao CodTalhaoNavigation { get; set; } = null!;

    public FrutAdubacaoCorrecaoSolo()
    {
    }
}
