using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.Common;

/// <summary>
/// Classe que representa as unidades de medida
/// </summary>
public partial class UnidadeMedida : EntityBase
{
    /// <summary>
    /// Integer key kept beside the Guid key inherited from the base.
    /// </summary>
    public int CodUnidadeMedida { get; set; }

    /// <summary>
    /// nome da unidade de medida
    /// </summary>
    public string NmUnidadeMedida { get; set; }

    /// <summary>
    /// símbolo da unidade de medida
    /// </summary>
    public string DsSimbolo { get; set; }

    /// <summary>
    /// Código da unidade de medida utilizada no sistema Rezolve
    /// </summary>
    public string CoUnidadeLancamentoRezolve { get; set; }

    /// <summary>
    /// Every collection starts as an empty list, so none is null before loading. A unit referenced
    /// by any of them cannot be removed unless the mapping allows it.
    /// </summary>
    public virtual ICollection<Conversao> Conversaos { get; set; } = new List<Conversao>();

    public virtual ICollection<Indicador> Indicadors { get; set; } = new List<Indicador>();

    public virtual ICollection<Item> Items { get; set; } = new List<Item>();

    public virtual ICollection<SolvoRa.Domain.Entities.Olericultura.OleHorUndMedida> OleHorUndMedida { get; set; } = new List<SolvoRa.Domain.Entities.Olericultura.OleHorUndMedida>();

    public virtual ICollection<SolvoRa.Domain.Entities.Olericultura.OleVenda> OleVenda { get; set; } = new List<SolvoRa.Domain.Entities.Olericultura.OleVenda>();

    public virtual ICollection<SolvoRa.Domain.Entities.Planejamento.Planejamento> Planejamentos { get; set; } = new List<SolvoRa.Domain.Entities.Planejamento.Planejamento>();
}
