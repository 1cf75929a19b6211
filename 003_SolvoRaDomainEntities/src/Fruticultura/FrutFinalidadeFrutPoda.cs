/*
 * Join row linking one FrutPoda to one FrutFinalidadePoda. Both sides expose it as a collection,
 * so a FrutPoda can list several FrutFinalidadePoda entries and the reverse; the int companions
 * are NotMapped.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutFinalidadeFrutPoda : EntityBase
{
    public Nullable<int> CodFrutFinalidadeFrutPoda { get; set; }
    public Guid CodFrutPoda { get; set; }
    [NotMapped]
    public int CodFrutPodaInt { get; set; }
    public Guid CodFrutFinalidadePoda { get; set; }
    [NotMapped]
    public int CodFrutFinalidadePodaInt { get; set; }

    public virtual FrutFinalidadePoda CodFrutFinalidadePodaNavigation { get; set; } = null!;
    public virtual FrutPoda CodFrutPodaNavigation { get; set; } = null!;

    public FrutFinalidadeFrutPoda()
    {
    }
}
