/*
 * Rainfall reading made of a date and a decimal volume, optionally tied to a Propriedade.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutControlePluviometrico: EntityBase
{
    public Nullable<int> CodFrutControlePluviometrico { get; set; }
    public DateTime DatControle { get; set; }
    public decimal Volume { get; set; }
    /// <summary>
    /// The Propriedade link is optional, so the Guid, its int companion and the navigation are all
    /// nullable.
    /// </summary>
    public Nullable<Guid> CodPropriedade { get; set; }

    [NotMapped]
    public Nullable<int> CodPropriedadeInt { get; set; }

    public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; } = null!;

    public FrutControlePluviometrico()
    {
    }
}
