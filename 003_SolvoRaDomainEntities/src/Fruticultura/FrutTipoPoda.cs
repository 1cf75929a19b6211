/*
 * Lookup of pruning types by name that collects the FrutPoda records of that type.
 */
namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutTipoPoda : EntityBase
{
    public Nullable<int> CodFrutTipoPoda { get; set; }
    public string NmPoda { get; set; } = null!;

    public virtual ICollection<FrutPoda> FrutPoda { get; set; } = new List<FrutPoda>();

    public FrutTipoPoda()
    {
    }
}
