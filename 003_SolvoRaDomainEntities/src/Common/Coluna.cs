/*
 * Describes a column: its name, code, optional type and subgroup keys, display order and formula
 * text. FlgColunaCalculada marks columns that are computed. A column is the target of consistency
 * ranges, IR values and visit values through its three collections.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Common;

public class Coluna : EntityBase
{
    public int CodColuna { get; set; }
    public string NomColuna { get; set; } = null!;
    public string CoColuna { get; set; } = null!;
    public Guid? CodTipoColuna { get; set; }
    public int? NumOrdem { get; set; }
    public string? DscFormula { get; set; }
    public Guid? CodSubGrupo { get; set; }
    public bool FlgColunaCalculada { get; set; }
    public string? DscCampoRezolve { get; set; }
    /// <summary>
    /// Not persisted and left at 0 unless a caller sets them. They are the int counterparts of
    /// CodTipoColuna and CodSubGrupo.
    /// </summary>
    [NotMapped]
    public int CodTipoColunaInt { get; set; }
    [NotMapped]
    public int CodSubgrupoInt { get; set; }

    /// <summary>
    /// Declared non-nullable with null!, yet it stays null whenever CodSubGrupo is null or the
    /// relation is not loaded.
    /// </summary>
    public virtual SubGrupo CodSubGrupoNavigation { get; set; } = null!;

    public virtual TipoColuna CodTipoColunaNavigation { get; set; } = null!;

    public virtual ICollection<AnaliseConsistencia> AnaliseConsistencia { get; set; } = new List<AnaliseConsistencia>();
    public virtual ICollection<IrColuna> IrColunas { get; set; } = new List<IrColuna>();

    public virtual ICollection<VisitaColuna> VisitaColunas { get; set; } = new List<VisitaColuna>();
}
