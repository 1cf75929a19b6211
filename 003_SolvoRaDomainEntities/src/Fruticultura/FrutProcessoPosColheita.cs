/*
 * Join row between one FrutProcesso and one FrutPosColheita. Together with FrutInsumoPosColheita,
 * it lets a post-harvest record list both processes and insumos; the int companions are NotMapped.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutProcessoPosColheita : EntityBase
{
    public Nullable<int> CodFrutProcessoPosColheita { get; set; }
    public Guid CodFrutProcesso { get; set; }
    [NotMapped]
    public int CodFrutProcessoInt { get; set; }
    public Guid CodFrutPosColheita { get; set; }
    [NotMapped]
    public int CodFrutPosColheitaInt { get; set; }

    public virtual FrutPosColheita CodFrutPosColheitaNavigation { get; set; } = null!;
    public virtual FrutProcesso CodFrutProcessoNavigation { get; set; } = null!;

    public FrutProcessoPosColheita()
    {
    }
}
