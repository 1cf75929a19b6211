/*
 * A top-level group with a name, a Rezolve account code and a category code, and it owns its
 * subgroups.
 */
namespace SolvoRa.Domain.Entities.Common;

public class Grupo : EntityBase
{
    public int CodGrupo { get; set; }
    public string NmGrupo { get; set; } = null!;
    public string CoContaRezolve { get; set; } = null!;
    public bool? StAtivo { get; set; }
    /// <summary>
    /// Defaults to an empty string rather than null, unlike the null! defaults above.
    /// </summary>
    public string CoCategoria { get; set; } = string.Empty;

    /// <summary>
    /// Indicator configs point to a group either as the included group or as the excluded one,
    /// hence two separate collections.
    /// </summary>
    public virtual ICollection<IndicadorConfig> IndicadorConfigCodGrupoInNavigations { get; set; } = new List<IndicadorConfig>();

    public virtual ICollection<IndicadorConfig> IndicadorConfigCodGrupoNotNavigations { get; set; } = new List<IndicadorConfig>();

    public virtual ICollection<SubGrupo> Subgrupos { get; set; } = new List<SubGrupo>();
}
