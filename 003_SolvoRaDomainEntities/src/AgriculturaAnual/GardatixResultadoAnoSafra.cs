/*
 * Records one decimal production amount for a Safra, optionally tied to a TalhaoCultura, with
 * navigation properties that load both referenced rows.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Talhao;


namespace SolvoRa.Domain.Entities.AgriculturaAnual;

public class GardatixResultadoAnoSafra : EntityBase
{
    public int? CodGardatixResultadoAnoSafra { get; set; }

    public Guid? CodTalhaoCultura { get; set; }

    /// <summary>
    /// NotMapped keeps this int twin of the Guid key out of the database, and nothing here keeps
    /// the two in sync.
    /// </summary>
    [NotMapped]
    public int? CodTalhaoCulturaInt { get; set; }

    public Guid CodSafra { get; set; }

    [NotMapped]
    public int CodSafraInt { get; set; }

    public decimal NuProducao { get; set; }

    public virtual Safra CodSafraNavigation { get; set; } = null!;

    public virtual TalhaoCultura? CodTalhaoCulturaNavigation { get; set; }
}
