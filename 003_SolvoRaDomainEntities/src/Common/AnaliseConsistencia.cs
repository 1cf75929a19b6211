/*
 * Stores an optional minimum and maximum value for one subgroup, item and column combination. The
 * combination is referenced by required Guid keys, each with a matching navigation property.
 * Either bound may be null, which leaves that side of the range open.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Common;

public class AnaliseConsistencia : EntityBase
{
    public int CodAnaliseConsistencia { get; set; }
    public Guid CodSubGrupo { get; set; }
    public Guid CodItem { get; set; }
    public Guid CodColuna { get; set; }
    public decimal? VlrMinimo { get; set; }
    public decimal? VlrMaximo { get; set; }
    /// <summary>
    /// The int copies are excluded from persistence by NotMapped and default to 0. Nothing here
    /// derives them from the Guid keys.
    /// </summary>
    [NotMapped]
    public int CodSubGrupoInt { get; set; }
    [NotMapped]
    public int CodItemInt { get; set; }
    [NotMapped]
    public int CodColunaInt { get; set; }

    public virtual Coluna CodColunaNavigation { get; set; } = null!;
    public virtual Item CodItemNavigation { get; set; } = null!;
    public virtual SubGrupo CodSubGrupoNavigation { get; set; } = null!;
}
