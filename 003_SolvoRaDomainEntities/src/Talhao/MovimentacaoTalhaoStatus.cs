/*
 * Per-Propriedade row with a required date and a completion flag; when not set, FlgConcluido is
 * false and DatStatus is DateTime.MinValue, and CodPropriedadeInt is never stored.
 */
using SolvoRa.Domain.Entities;
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Domain.Entities.Talhao;

public class MovimentacaoTalhaoStatus : EntityBase
{
    public int? CodMovimentacaoTalhaoStatus { get; set; }

    public Guid CodPropriedade { get; set; }

    public DateTime DatStatus { get; set; }

    public bool FlgConcluido { get; set; }

    [NotMapped]
    public int CodPropriedadeInt { get; set; }

    public virtual SolvoRa.Domain.Entities.Propriedade.Propriedade CodPropriedadeNavigation { get; set; }

    public MovimentacaoTalhaoStatus() { }
}
