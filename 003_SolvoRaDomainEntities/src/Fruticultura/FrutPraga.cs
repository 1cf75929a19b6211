/*
 * Pest lookup by name that lists the FrutControlePraga events targeting it.
 */
namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutPraga : EntityBase
{
    public Nullable<int> CodFrutPraga { get; set; }
    public string NmPraga { get; set; } = null!;

    public virtual ICollection<FrutControlePraga> FrutControlePragas { get; set; } = new List<FrutControlePraga>();

    public FrutPraga()
    {
    }
}
