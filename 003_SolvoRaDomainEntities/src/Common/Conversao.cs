/*
 * A unit conversion record holding a name, a symbol and an equivalence factor. It is tied to an
 * optional unit of measure, and keeps a non-persisted int copy of that key.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Common;

public class Conversao : EntityBase
{
    public int CodConversao { get; set; }

    public string? NmConversao { get; set; }

    public decimal? VlEquivalencia { get; set; }

    public string? DsSimbolo { get; set; }

    public Guid? CdUnidadeMedida { get; set; }

    [NotMapped]
    public int CodUnidadeMedidaInt { get; set; }

    public virtual UnidadeMedida CodUnidadeMedidaNavigation { get; set; } = null!;
}
