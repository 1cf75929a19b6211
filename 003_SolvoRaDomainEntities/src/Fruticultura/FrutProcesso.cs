/*
 * Lookup of process descriptions, linked to FrutPosColheita records through
 * FrutProcessoPosColheita rows.
 */
namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutProcesso : EntityBase
{
    public Nullable<int> CodFrutProcesso { get; set; }
    public string DscProcesso { get; set; } = null!;

    public virtual ICollection<FrutProcessoPosColheita> FrutProcessoPosColheita { get; set; } = new List<FrutProcessoPosColheita>();

    public FrutProcesso()
    {
    }
}
