/*
 * Link row that pairs one FipArea with one FipEstrategia by Guid and carries an optional
 * FlgRecomendacao; its int companions are NotMapped.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Fip;

public class FipAreaEstrategia : EntityBase
{
    public Nullable<int> CodFipAreaEstrategia { get; set; }
    public Guid CodFipArea { get; set; }
    public Guid CodFipEstrategia { get; set; }
    public Nullable<bool> FlgRecomendacao { get; set; }

    [NotMapped]
    public int CodFipAreaInt { get; set; }

    [NotMapped]
    public int CodFipEstrategiaInt { get; set; }

    /// <summary>
    /// Both navigations start null despite their non-nullable types.
    /// </summary>
    public virtual FipArea CodAreaNavigation { get; set; } = null!;
    public virtual FipEstrategia CodEstrategiaNavigation { get; set; } = null!;
    
    public FipAreaEstrategia()
    {
    }
}
