/*
 * Holds per-visit beekeeping figures, such as honey production and colony, hive, nest and nucleus
 * counts, linked to exactly one Visita through the required CodVisita Guid and its navigation
 * property.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Common;

namespace SolvoRa.Domain.Entities.Apicultura;

public class VisitaIndicadorApicultura : EntityBase
{
    public Guid CodVisita { get; set; }

    /// <summary>
    /// This int counterpart of CodVisita is excluded from persistence by NotMapped and is 0 unless
    /// code sets it.
    /// </summary>
    [NotMapped]
    public int CodVisitaInt { get; set; }

    public int? CodVisitaIndicadorApicultura { get; set; }

    public decimal? NuProducaoMel { get; set; }

    public int? NuColmeiaVazia { get; set; }

    public int? NuPerdaColonia { get; set; }

    public int? NuNinhos { get; set; }

    public int? NuNucleos { get; set; }

    public int? NuColoniaMel { get; set; }

    public int? NuColoniaPolen { get; set; }

    public int? NuColoniaPropolis { get; set; }

    public int? NuColoniaGeleiaReal { get; set; }

    public virtual Visita CodVisitaNavigation { get; set; } = null!;
}
