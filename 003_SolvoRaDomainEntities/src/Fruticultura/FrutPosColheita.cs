/*
 * Post-harvest record tied to one FrutColheitaProducao and one Talhao, with dates, TipoHora and
 * quantities. Insumos and processes appear twice: as free text in DscInsumos and DscProcessos, and
 * as links to the FrutInsumo and FrutProcesso lookups through FrutInsumoPosColheita and
 * FrutProcessoPosColheita. Nothing in this class keeps the text and the links in step.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Talhao;

namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutPosColheita : EntityBase
{
    public Nullable<int> CodFrutPosColheita { get; set; }
    /// <summary>
    /// The FrutColheitaProducao and Talhao links are both required, so each non-nullable Guid is
    /// saved even when left unset.
    /// </summary>
    public Guid CodFrutColheitaProducao { get; set; }
    [NotMapped]
    public int CodFrutColheitaProducaoInt { get; set; }
    public Guid CodTalhao { get; set; }
    [NotMapped]
    public int CodTalhaoInt { get; set; }
    public Nullable<DateTime> DatInicio { get; set; }
    public Nullable<DateTime> DatTermino { get; set; }
    public string TipoHora { get; set; } = null!;
    public string? DscInsumos { get; set; }
    public string? DscProcessos { get; set; }
    public Nullable<decimal> NuQtdMdof { get; set; }
    public Nullable<decimal> NuQtdMdoc { get; set; }
    public Nullable<decimal> NuQtdPosColheita { get; set; }

    public virtual FrutColheitaProducao CodFrutColheitaProducaoNavigation { get; set; } = null!;
    public virtual Talhao.Talhao CodTalhaoNavigation { get; set; } = null!;
    public virtual ICollection<FrutInsumoPosColheita> FrutInsumoPosColheita { get; set; } = new List<FrutInsumoPosColheita>();
    public virtual ICollection<FrutProcessoPosColheita> FrutProcessoPosColheita { get; set; } = new List<FrutProcessoPosColheita>();

    public FrutPosColheita()
    {
    }
}
