/*
 * Join row between one FrutInsumo and one FrutPosColheita, forming the many-to-many link that both
 * sides expose as collections. The int companions are NotMapped and exist only in memory.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutInsumoPosColheita: EntityBase
{
    public Nullable<int> CodFrutInsumoPosColheita { get; set; }
    public Guid CodFrutInsumo { get; set; }
    [NotMapped]
    public int CodFrutInsumoInt { get; set; }
    public Guid CodFrutPosColheita { get; set; }
    [NotMapped]
    public int CodFrutPosColheitaInt { get; set; }

    public virtual FrutInsumo CodFrutInsumoNavigation { get; set; } = null!;
    public virtual FrutPosColheita CodFrutPosColheitaNavigation { get; set; } = null!;

    public FrutInsumoPosColheita()
    {
    }
}
