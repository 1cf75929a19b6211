/*
 * Join row pairing one FrutMetodo with one FrutControlePraga, so one control event can list
 * several methods. Each Guid key keeps a NotMapped int companion.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutMetodoControlePraga: EntityBase
{
    public Nullable<int> CodFrutMetodoControlePraga { get; set; }
    public Guid CodFrutMetodo { get; set; }
    [NotMapped]
    public int CodFrutMetodoInt { get; set; }
    public Guid CodFrutControlePraga { get; set; }
    [NotMapped]
    public int CodFrutControlePragaInt { get; set; }

    public virtual FrutControlePraga CodFrutControlePragaNavigation { get; set; } = null!;
    public virtual FrutMetodo CodFrutMetodoNavigation { get; set; } = null!;

    public FrutMetodoControlePraga()
    {
    }
}
