/*
 * Lookup of insumo descriptions, linked to FrutPosColheita records through FrutInsumoPosColheita
 * rows.
 */
namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutInsumo : EntityBase
{
    public Nullable<int> CodFrutInsumo { get; set; }
    public string DscInsumo { get; set; } = null!;

    public virtual ICollection<FrutInsumoPosColheita> FrutInsumoPosColheita { get; set; } = new List<FrutInsumoPosColheita>();

    public FrutInsumo()
    {
    }
}
