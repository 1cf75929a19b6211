/*
 * Entity linking one lot to one OvCorteEstacaoMonta. It records the required counts
 * NuQtdVacasCobertas and NuQtdReprodutores, the optional FlgIa and FlgIatf flags, start, end and
 * diagnosis dates, a pregnant count and an optional OvCorteTipoCobertura. Both required keys are
 * Guids with unmapped int twins.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;

public partial class OvCorteCobertura : EntityBase
{
    public Guid CodCorteLote { get; set; }
    
    [NotMapped]
    public int CodCorteLoteInt { get; set; }

    public Guid CodCorteEstacaoMonta { get; set; }
    
    [NotMapped]
    public int CodCorteEstacaoMontaInt { get; set; }

    public int? CodOvCorteCobertura { get; set; }

    public int NuQtdVacasCobertas { get; set; }

    public int NuQtdReprodutores { get; set; }

    public bool? FlgIa { get; set; }

    public bool? FlgIatf { get; set; }

    public DateTime? DatInicio { get; set; }

    public DateTime? DatFim { get; set; }

    public int? NuQtdVacasPrenhe { get; set; }

    public DateTime? DatDiagnostico { get; set; }

    public Guid? CodTipoCobertura { get; set; }

    public virtual OvCorteEstacaoMonta CodCorteEstacaoMontaNavigation { get; set; } = null!;

    public virtual OvCorteLote CodCorteLoteNavigation { get; set; } = null!;

    public virtual OvCorteTipoCobertura? CodTipoCoberturaNavigation { get; set; }

#region Relatório
    /// <summary>
    /// These report-only values are excluded from mapping. A normal entity load leaves them at
    /// their defaults unless other code sets them.
    /// </summary>
    [NotMapped] public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }
    [NotMapped] public string? NM_CORTE_ANIMAL_CATEGORIA { get; set; }
    [NotMapped] public int QTD_ANIMAIS { get; set; }
    [NotMapped] public string? NM_CORTE_LOTE { get; set; }
    [NotMapped] public DateTime? DAT_ULTIMO_DIAGNOSTICO { get; set; }
#endregion
}
