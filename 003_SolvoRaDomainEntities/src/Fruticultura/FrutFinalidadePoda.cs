/*
 * Lookup of FrutPoda purposes by description; the link rows that reference it start as an empty
 * collection.
 */
namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutFinalidadePoda : EntityBase
{
    public Nullable<int> CodFrutFinalidadePoda { get; set; }
    public string DscFinalidade { get; set; } = null!;

    public virtual ICollection<FrutFinalidadeFrutPoda> FrutFinalidadeFrutPoda { get; set; } = new List<FrutFinalidadeFrutPoda>();

    public FrutFinalidadePoda()
    {
    }
}
