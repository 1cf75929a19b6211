/*
 * An OleVenda row holds a unit value and a quantity for one OleHortalica, its OleTipoHortalica and
 * a UnidadeMedida. Each of these is referenced by a required Guid plus an unmapped int twin, and
 * the row links to visit columns through OleVndVisCol rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Common;

namespace SolvoRa.Domain.Entities.Olericultura;

public partial class OleVenda: EntityBase
{
    public int? CodOleVenda { get; set; }
    
    /// <summary>
    /// Both amounts are non-nullable decimals, so an unset row reads 0 for each. No total is
    /// derived in this class.
    /// </summary>
    public decimal ValorUnitario { get; set; }

    public decimal Quantidade { get; set; }

    public Guid CodOleTipoHortalica { get; set; }

    [NotMapped]
    public int CodOleTipoHortalicaInt { get; set; }

    public Guid CodOleHortalica { get; set; }

    [NotMapped]
    public int CodOleHortalicaInt { get; set; }

    public Guid CodUnidadeMedida { get; set; }

    [NotMapped]
    public int CodUnidadeMedidaInt { get; set; }

    public virtual OleHortalica? CodHortalicaNavigation { get; set; }

    public virtual OleTipoHortalica? CodTipoHortalicaNavigation { get; set; }

    public virtual UnidadeMedida? CodUnidadeMedidaNavigation { get; set; }
    
    public virtual ICollection<OleVndVisCol> OleVndVisCols { get; set; } = new List<OleVndVisCol>();
}
