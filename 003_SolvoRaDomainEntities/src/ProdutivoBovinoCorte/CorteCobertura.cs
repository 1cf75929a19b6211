/*
 * Records one coverage of a lot within one breeding season: cows covered, number of sires, method
 * flags, period and pregnancy diagnosis. Both navigations start as null! to quiet nullable
 * warnings, so they stay null until they are loaded or assigned.
 */
namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte;

/// <summary>
/// Cobertura realizada na estação de monta.
/// </summary>
public partial class CorteCobertura : EntityBase
{

    public Guid CodCorteLote { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodCorteLoteInt { get; set; }

    public Guid CodCorteEstacaoMonta { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodCorteEstacaoMontaInt { get; set; }

    public int? CodCorteCobertura { get; set; }

    public int NuQtdVacasCobertas { get; set; }

    public int NuQtdReprodutores { get; set; }

    public bool? FlgIa { get; set; }

    public bool? FlgIatf { get; set; }

    public DateTime? DatInicio { get; set; }

    public DateTime? DatFim { get; set; }

    /// <summary>
    /// Nullable, like DatDiagnostico and unlike NuQtdVacasCobertas, so a coverage can be saved
    /// before any diagnosis is made.
    /// </summary>
    public int? NuQtdVacasPrenhe { get; set; }

    public DateTime? DatDiagnostico { get; set; }

    public bool? FlgMontaNatural { get; set; }

    public virtual CorteEstacaoMonta CodCorteEstacaoMontaNavigation { get; set; } = null!;

    public virtual CorteLote CodCorteLoteNavigation { get; set; } = null!;
}
