/*
 * A join row that pairs one OleHortalica with one UnidadeMedida by required Guids. It also carries
 * unmapped int twins and a computed display label for the unit.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Common;

namespace SolvoRa.Domain.Entities.Olericultura;

public partial class OleHorUndMedida : EntityBase
{
    public int? CodOleHorUndMedida { get; set; }

    public Guid CodOleHortalica { get; set; }

    public Guid CodUnidadeMedida { get; set; }

    public virtual OleHortalica? CodHortalicaNavigation { get; set; }

    public virtual UnidadeMedida? CodUnidadeMedidaNavigation { get; set; }

    [NotMapped]
    public int CodOleHortalicaInt { get; set; }

    [NotMapped]
    public int CodUnidadeMedidaInt { get; set; }

    /// <summary>
    /// This label is computed, not stored. With the unit loaded as name "Quilo" and symbol "kg" it
    /// gives "Quilo ( kg )". With the navigation not loaded it gives an empty string, and a null
    /// symbol leaves "Quilo (  )".
    /// </summary>
    [NotMapped]
    public string NmUnidadeMedida => this.CodUnidadeMedidaNavigation != null
        ? this.CodUnidadeMedidaNavigation.NmUnidadeMedida + " ( " + this.CodUnidadeMedidaNavigation.DsSimbolo + " )"
        : string.Empty;
    
}
