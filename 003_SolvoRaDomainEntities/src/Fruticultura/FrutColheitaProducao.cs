/*
 * Harvest record for one Talhao with optional dates, harvested area and harvested quantity. It
 * also has a required TipoHora string and two NuQtdMdo fields, and its FrutPosColheita rows start
 * as an empty collection.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Talhao;

namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutColheitaProducao : EntityBase
{
    public Nullable<int> CodFrutColheitaProducao { get; set; }
    public Guid CodTalhao { get; set; }
    [NotMapped]
    public int CodTalhaoInt { get; set; }
    public Nullable<DateTime> DatInicio { get; set; }
    public Nullable<DateTime> DatTermino { get; set; }
    public Nullable<decimal> NuAreaColhida { get; set; }
    /// <summary>
    /// Non-nullable string that null! leaves null, so it must be assigned.
    /// </summary>
    public string TipoHora { get; set; } = null!;
    public Nullable<decimal> NuQtdMdof { get; set; }
    public Nullable<decimal> NuQtdMdoc { get; set; }
    public Nullable<decimal> NuQtdColhida { get; set; }

    public virtual Talhao.Talhao CodTalhaoNavigation { get; set; } = null!;
    public virtual ICollection<FrutPosColheita> FrutPosColheita { get; set; } = new List<FrutPosColheita>();

    public FrutColheitaProducao()
    {
    }
}
